/*
 * Lets the user edit the machine groups of MenuSayfasi.kullanici.SirketId in a dialog and sends
 * every change to the web service in one request. On load the groups are fetched and shown in the
 * list box. Adding, deleting, renaming and reordering (with buttons or drag and drop) only change
 * the list box items and enable Save. BtnSave_Click compares the list box against the loaded
 * DbGroups to build add, update and delete lists. Insert posts them, writes the returned ids into
 * the new groups and hands the final list back to the calling UretimModulu before closing. The
 * text box serves both for new names and, while a rename is in progress with the list box
 * disabled, for the edited name.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using ElneVio.Models;
using ElneVio.Utilities;

namespace ElneVio.Views.Uretim
{
    public partial class MakinaGroups : Form
    {
        /// <summary>
        /// Shown in gray while the box is empty and unfocused; the add and rename checks treat it,
        /// in any letter case, as an empty name.
        /// </summary>
        private const string PlaceholderText = "Grup adını yazınız...";
        /// <summary>
        /// Groups as loaded from the server: the baseline BtnSave_Click compares against and the
        /// starting point of its delete list.
        /// </summary>
        private List<MakinaGroup> DbGroups;
        private UretimModulu SenderPage;
        /// <summary>
        /// When not null the dialog opens directly in rename mode for the loaded group with the
        /// same Id.
        /// </summary>
        private MakinaGroup GroupUpdate;
        /// <summary>
        /// Floating label, a child of the list box, that shows the dragged group's name; DragOver
        /// moves it and DragDrop hides it.
        /// </summary>
        private Label CursorLabel;
        /// <summary>
        /// Rectangle.Empty means the last left press was not on an item, so MouseMove starts no
        /// drag.
        /// </summary>
        private Rectangle dragBoxFromMouseDown;
        private int rowIndexFromMouseDown;

        /// <summary>
        /// The sender page's ListMakinaGroup and ListMakina are only updated after a successful
        /// save; group is optional and selects rename mode.
        /// </summary>
        public MakinaGroups(UretimModulu sender, MakinaGroup group = null)
        {
            InitializeComponent();
            SenderPage = sender;
            GroupUpdate = group;

        }

        private void MakinaGroups_Load(object sender, EventArgs e)
        {
            // A null result closes the dialog before anything is shown.
            var listGroup = WebService.RequestGetAll<MakinaGroup.Liste>("MakinaGroupsGetAll", MenuSayfasi.kullanici.SirketId);
            if (listGroup == null)
            {
                Close();
                return;
            }
            DbGroups = listGroup.Groups;
            // The list box shows ExistingGroups while DbGroups is kept as the baseline that
            // BtnSave_Click compares against, on every save.
            var ExistingGroups = DbGroups.Clone();
            lstBoxGroups.Items.AddRange(ExistingGroups.ToArray());
            lstBoxGroups.DisplayMember = "Name";

            if (GroupUpdate == null)
            {
                SetAsPlaceholder();
            }
            else
            {
                // Single throws InvalidOperationException if no loaded group has this Id. The list
                // box is then disabled so the selection stays on this group, which BtnRename_Click
                // reads as SelectedItem.
                lstBoxGroups.SelectedItem = ExistingGroups.Single(g => g.Id == GroupUpdate.Id);
                txtBoxGroup.Text = GroupUpdate.Name;
                lstBoxGroups.Enabled = false;
                SetButtonsPosition(true);
                txtBoxGroup.Focus();
            }

            // Added to the list box's Controls so its Location is in list box client coordinates,
            // the same ones DragOver produces with PointToClient.
            CursorLabel = new Label
            {
                ForeColor = Color.White,
                BackColor = SystemColors.ActiveCaption,
                AutoSize = false,
                Width = lstBoxGroups.Width,
                Height = 16,
                Visible = false,
                Font = lstBoxGroups.Font
            };
            lstBoxGroups.Controls.Add(CursorLabel);

            // Save starts disabled; each add, delete, move, drop and finished rename enables it.
            BtnSave.Enabled = false;

            // Focus clears the placeholder and losing focus puts it back if the box is blank.
            txtBoxGroup.GotFocus += RemoveText;
            txtBoxGroup.LostFocus += AddText;
        }

        private void BtnEkle_Click(object sender, EventArgs e)
        {
            errorProvider.Clear();
            string grup = txtBoxGroup.Text.Trim();
            // The trimmed text is refused when empty or equal to the placeholder, compared
            // case-insensitively.
            if (String.IsNullOrEmpty(grup) || grup.ToLower() == PlaceholderText.ToLower())
            {
                errorProvider.SetError(txtBoxGroup, "Grup ismi boş olamaz!");
            }
            else if (lstBoxGroups.Items.Cast<MakinaGroup>().Any(g => String.Equals(g.Name, grup, StringComparison.CurrentCultureIgnoreCase)) || grup.ToLower() == "diğer makinalar")
            {
                // Names are compared case-insensitively with the current culture against every
                // list item, unsaved ones included, and "diğer makinalar" is reserved.
                errorProvider.SetError(txtBoxGroup, "Bu isimde bir grup zaten var!");
            }
            else
            {
                // A new group keeps Id 0, which BtnSave_Click reads as "to add"; its Order is set
                // at save time.
                MakinaGroup g = new MakinaGroup { Name = grup };
                lstBoxGroups.Items.Add(g);
                txtBoxGroup.Clear();
                txtBoxGroup.Focus();
                BtnSave.Enabled = true;
            }
        }

        private void RightMenuDelete_Click(object sender, EventArgs e)
        {
            int index = lstBoxGroups.SelectedIndex;
            if (index < 0)
            {
                return;
            }
            // Only the list box changes here: a saved group is deleted on save because its Id no
            // longer appears, and an unsaved one just disappears.
            lstBoxGroups.Items.RemoveAt(index);
            errorProvider.Clear();
            BtnSave.Enabled = true;

        }

        private void RightMenu_Opening(object sender, CancelEventArgs e)
        {
            // Cancelling when nothing is selected means Rename and Delete only run with an item
            // selected.
            if (lstBoxGroups.SelectedIndex < 0)
            {
                e.Cancel = true;
            }
        }

        private void txtBoxGroup_TextChanged(object sender, EventArgs e)
        {
            errorProvider.Clear();
        }

        private void SetAsPlaceholder()
        {
            txtBoxGroup.Text = PlaceholderText;
            txtBoxGroup.ForeColor = Color.Gray;
        }

        private void SetAsText()
        {
            txtBoxGroup.Text = "";
            txtBoxGroup.ForeColor = Color.Black;
        }

        private void RemoveText(object sender, EventArgs e)
        {
            if (txtBoxGroup.Text == PlaceholderText)
            {
                SetAsText();
            }
        }
        private void AddText(object sender, EventArgs e)
        {
            if (String.IsNullOrWhiteSpace(txtBoxGroup.Text))
            {
                SetAsPlaceholder();
            }
        }

        private void BtnUp_Click(object sender, EventArgs e)
        {
            // Moves are ignored while a rename has the list box disabled.
            if (!lstBoxGroups.Enabled)
            {
                return;
            }
            var index = lstBoxGroups.SelectedIndex;
            // Nothing to do for the top item or when nothing is selected.
            if (index <= 0)
            {
                return;
            }

            // The item is removed and reinserted one row higher, e.g. index 2 goes to 1; setting
            // SelectedIndex fires SelectedIndexChanged, which updates the Up/Down buttons.
            var item = (MakinaGroup)lstBoxGroups.SelectedItem;
            lstBoxGroups.Items.RemoveAt(index);
            lstBoxGroups.Items.Insert(index - 1, item);
            lstBoxGroups.SelectedIndex = index - 1;
            BtnSave.Enabled = true;

        }

        private void BtnDown_Click(object sender, EventArgs e)
        {
            if (!lstBoxGroups.Enabled)
            {
                return;
            }
            var index = lstBoxGroups.SelectedIndex;
            // Nothing to do for the last item or when nothing is selected.
            if (index < 0 || index == lstBoxGroups.Items.Count - 1)
            {
                return;
            }

            // Same remove-and-reinsert as BtnUp_Click, one row lower, e.g. index 1 goes to 2 in a
            // three-item list.
            var item = (MakinaGroup)lstBoxGroups.SelectedItem;
            lstBoxGroups.Items.RemoveAt(index);
            lstBoxGroups.Items.Insert(index + 1, item);
            lstBoxGroups.SelectedIndex = index + 1;
            BtnSave.Enabled = true;
        }

        private void lstBoxGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            var index = lstBoxGroups.SelectedIndex;
            if (index < 0)
            {
                return;
            }
            // With three items, index 0 disables Up and enables Down; a single item disables both.
            // A cleared selection (-1) leaves them as they were.
            BtnUp.Enabled = index > 0;
            BtnDown.Enabled = index < lstBoxGroups.Items.Count - 1;
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            var groupsAdd = new List<MakinaGroup>();
            var groupsUpdate = new List<MakinaGroup>();
            // A copy, so removing matched groups leaves DbGroups whole for a later save.
            var groupsDelete = DbGroups.ToList();

            var listBoxCount = lstBoxGroups.Items.Count;
            for (int i = 0; i < listBoxCount; i++)
            {
                var group = (MakinaGroup)lstBoxGroups.Items[i];
                // Order is the 1-based list position and is set before the comparison below, so
                // moving a saved group counts as an update.
                group.Order = i + 1;
                if (group.Id == 0)
                {
                    groupsAdd.Add(group);
                }
                else
                {
                    // Single throws if the Id is not among the loaded groups.
                    var dbGroup = DbGroups.Single(g => g.Id == group.Id);
                    if (group.Name != dbGroup.Name || group.Order != dbGroup.Order)
                    {
                        groupsUpdate.Add(group);
                    }
                    // Each matched group is removed from groupsDelete (a copy, so a later save
                    // still finds the baseline), so after the loop groupsDelete holds only the
                    // groups missing from the list box, and Insert sends them as the delete list.
                    groupsDelete.Remove(dbGroup);
                }
            }
            // With nothing to add, update or delete, no request is sent.
            if (groupsAdd.Count == 0 && groupsUpdate.Count == 0 && groupsDelete.Count == 0)
            {
                MessageBox.Show("Grup Listesinde herhangi bir değişiklik yapmadınız.", "Değişiklik Yapılmadı",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Insert(groupsAdd, groupsUpdate, groupsDelete);
        }

        private void Insert(List<MakinaGroup> groupsAdd, List<MakinaGroup> groupsUpdate, List<MakinaGroup> groupsDelete)
        {
            // The waiting cursor is reset to Default on every path that returns.
            this.Cursor = Cursors.AppStarting;
            try
            {
                // Each list travels as one serialized field next to the request name, company id
                // and Program.Keyword.
                var postData = new NameValueCollection
                {
                    { "request", "MakinaGroupsCRUD" },
                    { "sirketId", MenuSayfasi.kullanici.SirketId.ToString() },
                    { "addList", groupsAdd.SerializeObject() },
                    { "updateList", groupsUpdate.SerializeObject() },
                    { "deleteList", groupsDelete.SerializeObject() },
                    { "keyword", Program.Keyword }
                };
                // State 1 is success, 0 a failure reported by the server, and any other value is
                // shown raw as an unrecognised answer.
                var response = WebService.GetResponse(postData, this);
                if (response.State == 1)
                {
                    ControlHelpers.SendNotification(this, "Kaydedildi");
                    // ids[i] is written into groupsAdd[i], so the ids must come back in the order
                    // of addList.
                    var ids = response.Message.DeserializeObject<List<int>>();
                    for (int i = 0; i < ids.Count; i++)
                    {
                        groupsAdd[i].Id = ids[i];
                    }
                    // Rebuilt in list box order, which is also the Order each group was given on
                    // save.
                    var groups = new List<MakinaGroup>();
                    foreach (MakinaGroup group in lstBoxGroups.Items)
                    {
                        // New groups are matched back by exact, case-sensitive name. BtnEkle_Click
                        // and BtnRename_Click reject case-insensitive duplicates, so at most one
                        // group matches.
                        var foundGroup = groupsAdd.SingleOrDefault(g => g.Name.Equals(group.Name));
                        if (foundGroup != null)
                        {
                            group.Id = foundGroup.Id;
                        }
                        groups.Add(group);
                    }
                    // A deleted group's machines go to the end of "Diğer Makinalar" (Id 0), as on the server.
                    foreach (var makina in SenderPage.ListMakina.Where(m => groupsDelete.Exists(g => g.Id == m.GroupId)))
                    {
                        makina.GroupId = 0;
                        makina.Order = 0;
                    }
                    // The caller gets the new list before its view is redrawn.
                    SenderPage.ListMakinaGroup = groups;
                    SenderPage.ShowMakinalar();
                    GC.Collect();
                    this.Cursor = Cursors.Default;
                    Close();
                }
                else if (response.State == 0)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("Gruplar Eklenemedi!", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show(response.ResponseString, "Tanımlanamayan Cevap");
                }
            }
            catch (WebException ex)
            {
                // Only WebException is caught here; other exceptions leave the method.
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, "İnternete Bağlanılamadı");
            }
        }

        private void listBox_MouseDown(object sender, MouseEventArgs e)
        {
            // Grupların drag and drop yapılabilmesi
            if (e.Button == MouseButtons.Left)
            {
                // IndexFromPoint returns -1 when the press is not on an item, and the empty drag
                // box then blocks any drag.
                rowIndexFromMouseDown = lstBoxGroups.IndexFromPoint(e.Location);
                if (rowIndexFromMouseDown < 0)
                {
                    dragBoxFromMouseDown = Rectangle.Empty;
                    return;
                }

                // Sürüklenen eleman imleç halindeyken okunması için ListBox'un üzerinde doğru konumda bir etiket oluşturuluyor.
                var dragSize = SystemInformation.DragSize;
                // A box of the system drag size centred on the press: with a 4 by 4 drag size, a
                // press at (40, 50) gives a box from (38, 48) of size 4 by 4.
                dragBoxFromMouseDown = new Rectangle(new Point(e.X - dragSize.Width / 2, e.Y - dragSize.Height / 2), dragSize);
                var selectedItem = (MakinaGroup)lstBoxGroups.SelectedItem;
                CursorLabel.Text = selectedItem.Name;
                CursorLabel.Location = e.Location;
            }
            else if (e.Button == MouseButtons.Right)
            {
                var index = lstBoxGroups.IndexFromPoint(e.Location);
                if (index < 0)
                {
                    return;
                }
                // Selecting the row under a right click before the menu opens lets
                // RightMenu_Opening and the menu items act on it.
                lstBoxGroups.SelectedIndex = index;
            }
        }

        private void lstBoxGroups_MouseMove(object sender, MouseEventArgs e)
        {
            // Grupların drag and drop yapılabilmesi
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left &&
                (dragBoxFromMouseDown != Rectangle.Empty && !dragBoxFromMouseDown.Contains(e.X, e.Y)))
            {
                if (lstBoxGroups.Items.Count > 0)
                {
                    // The pressed row is selected and the group object itself is the drag data;
                    // DoDragDrop returns only when the drop finishes or is cancelled.
                    lstBoxGroups.SelectedIndex = rowIndexFromMouseDown;
                    CursorLabel.Visible = true;
                    lstBoxGroups.DoDragDrop(
                        lstBoxGroups.Items[rowIndexFromMouseDown],
                        DragDropEffects.Move);
                }
            }
        }

        private void listBox_DragOver(object sender, DragEventArgs e)
        {
            // Grupların drag and drop yapılabilmesi
            // Farenin hareketine göre etiketin pozisyonunu değiştirir
            var x = e.X - dragBoxFromMouseDown.X;
            var y = e.Y - (dragBoxFromMouseDown.Y - (15 * rowIndexFromMouseDown));
            // DragEventArgs coordinates are screen coordinates, hence PointToClient before placing
            // the label.
            CursorLabel.Location = lstBoxGroups.PointToClient(new Point(x, y));
            // Reporting Move on every DragOver lets the drop happen anywhere over the list box.
            e.Effect = DragDropEffects.Move;
        }

        private void listBox_DragDrop(object sender, DragEventArgs e)
        {
            CursorLabel.Visible = false;
            // Grupların drag and drop yapılabilmesi
            var clientPoint = lstBoxGroups.PointToClient(new Point(e.X, e.Y));
            // A drop below the last item gives -1 and is treated as a drop on the last row.
            var index = lstBoxGroups.IndexFromPoint(clientPoint);
            if (index < 0)
            {
                index = lstBoxGroups.Items.Count - 1;
            }
            var data = e.Data.GetData(typeof(MakinaGroup));
            // Removing before inserting keeps one copy: with A, B, C and A dropped on C (index 2),
            // removal leaves B, C and the insert gives B, C, A.
            lstBoxGroups.Items.Remove(data);
            lstBoxGroups.Items.Insert(index, data);
            lstBoxGroups.SelectedIndex = index;
            BtnSave.Enabled = true;
        }

        private void RightMenuRename_Click(object sender, EventArgs e)
        {
            // The box switches to normal text and is filled with the selected group's name for
            // editing.
            SetAsText();
            txtBoxGroup.Text = (lstBoxGroups.SelectedItem as MakinaGroup).Name;
            lstBoxGroups.Enabled = false;
            // Save stays off until the rename is confirmed or cancelled.
            BtnSave.Enabled = false;
            SetButtonsPosition(true);
            txtBoxGroup.Focus();
        }

        private void BtnRename_Click(object sender, EventArgs e)
        {
            // A name is refused as in BtnEkle_Click; the group may keep its own name.
            string grup = txtBoxGroup.Text.Trim();
            if (String.IsNullOrEmpty(grup) || grup.ToLower() == PlaceholderText.ToLower())
            {
                errorProvider.SetError(txtBoxGroup, "Grup ismi boş olamaz!");
                return;
            }
            if (lstBoxGroups.Items.Cast<MakinaGroup>().Any(g => g != lstBoxGroups.SelectedItem && String.Equals(g.Name, grup, StringComparison.CurrentCultureIgnoreCase)) || grup.ToLower() == "diğer makinalar")
            {
                errorProvider.SetError(txtBoxGroup, "Bu isimde bir grup zaten var!");
                return;
            }
            // The group is removed and reinserted at the same index so the list box draws the new
            // Name.
            int index = lstBoxGroups.Items.IndexOf(lstBoxGroups.SelectedItem);
            var group = (MakinaGroup)lstBoxGroups.SelectedItem;
            lstBoxGroups.Items.RemoveAt(index);
            group.Name = grup;
            lstBoxGroups.Items.Insert(index, group);
            SetAsPlaceholder();
            SetButtonsPosition(false);
            lstBoxGroups.Enabled = true;
            BtnSave.Enabled = true;
        }

        private void BtnCancelRename_Click(object sender, EventArgs e)
        {
            // Leaves rename mode without touching the group and restores add mode.
            txtBoxGroup.Clear();
            SetButtonsPosition(false);
            SetAsPlaceholder();
            lstBoxGroups.Enabled = true;
            BtnSave.Enabled = true;
        }

        /// <summary>
        /// The first call moves BtnRename onto BtnAdd and halves its width; later calls find the
        /// locations equal and only toggle visibility. With BtnAdd at x 12 and width 245, BtnRename
        /// gets width 120 (right edge 132) and BtnCancelRename starts at x 137 with width 120,
        /// ending at 257 like BtnAdd.
        /// </summary>
        private void SetButtonsPosition(bool isRename)
        {
            BtnRename.Visible = isRename;
            BtnCancelRename.Visible = isRename;
            BtnAdd.Visible = !isRename;
            if (BtnRename.Location == BtnAdd.Location)
            {
                return;
            }
            BtnRename.Location = BtnAdd.Location;
            BtnRename.Width = (BtnAdd.Width - 5) / 2;
            BtnCancelRename.Location = new Point(BtnRename.Right + 5, BtnRename.Top);
            BtnCancelRename.Width = BtnRename.Width;
        }

        /// <summary>
        /// Measures the text in the list box font on a 1 by 1 bitmap, then draws it in black on a
        /// transparent bitmap of that size; the caller owns the returned image and must dispose it.
        /// </summary>
        private Image DrawText(string text)
        {
            //first, create a dummy bitmap just to get a graphics object
            Image img = new Bitmap(1, 1);
            Graphics drawing = Graphics.FromImage(img);

            //measure the string to see how big the image needs to be
            SizeF textSize = drawing.MeasureString(text, lstBoxGroups.Font);

            //free up the dummy image and old graphics object
            img.Dispose();
            drawing.Dispose();

            //create a new image of the right size
            img = new Bitmap((int)textSize.Width, (int)textSize.Height);

            Graphics graphics = Graphics.FromImage(img);

            //paint the background
            graphics.Clear(Color.Transparent);

            //create a brush for the text
            Brush brush = new SolidBrush(Color.Black);

            graphics.DrawString(text, lstBoxGroups.Font, brush, 0, 0);
            graphics.Save();
            brush.Dispose();
            graphics.Dispose();

            return img;
        }
    }
}
