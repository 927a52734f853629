/*
 * Adds a new machine or edits an existing one. The first constructor selects Insert mode and the
 * second selects Update mode, and the islem field then steers the load, the save and which buttons
 * show. On save the input is checked against senderPage.ListMakina and posted as name-value pairs
 * through WebService.GetResponse. A reply with state 1 updates the sender page's lists and tree,
 * and TimerFormKapatma then closes the form. Media tiles are CustomPictureBox controls in
 * panelMedia, spaced by panel height in Controls order, and Update reads that order to decide
 * which media names the server keeps. Rows of the properties grid can be reordered by dragging
 * with the DGV_ handlers.
 */
using ElneVio.CustomControls;
using ElneVio.Models;
using ElneVio.Utilities;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using static ElneVio.Models.Makina;
using Response = ElneVio.Models.Response;

namespace ElneVio.Views.Uretim
{
    public partial class MakinaInsert : Form
    {
        /// <summary>
        /// Cost id passed to the sender page's material and cost calls once an insert succeeds.
        /// </summary>
        const byte idSarfMalzemelerMaliyeti = 5;//Sarf Malzemeleri
        /// <summary>
        /// Shared by every check in btnKaydet_Click and cleared at the start of each save, so only
        /// the latest failure is marked.
        /// </summary>
        ErrorProvider errorProvider = new ErrorProvider();
        /// <summary>
        /// Owning module: its ListMakina drives the duplicate-name check and receives new machines,
        /// and its tree is updated after a successful save.
        /// </summary>
        UretimModulu senderPage;
        /// <summary>
        /// Set once by the chosen constructor and read by Load and by save to choose the title,
        /// field filling and request.
        /// </summary>
        Islem islem;
        /// <summary>
        /// Null in Insert mode, and SetGroups relies on that to choose which group id to preselect.
        /// In Update mode its fields are overwritten only after the server answers with state 1.
        /// </summary>
        Makina makinaUpdate;
        /// <summary>
        /// Set only in Update mode during Load. Downloaded and newly uploaded media are stored here
        /// under their media name and are looked up by that name later.
        /// </summary>
        string localMediaFolder;
        /// <summary>
        /// Pixels added to the form height when the panel appears, and the panel's height. Tiles
        /// sit one panel height apart with sides 20 smaller, so 100 gives 80-pixel tiles at x = 0,
        /// 100, 200.
        /// </summary>
        const int panelMediaHeight = 100;
        /// <summary>
        /// Supplied by the update constructor or fetched by SetGroups, then bound as the combo box
        /// DataSource.
        /// </summary>
        List<MakinaGroup> ListMakinaGroup;
        /// <summary>
        /// Group to preselect for a new machine. The default 0 matches the extra entry with Id 0
        /// that SetGroups appends to fetched lists.
        /// </summary>
        int GroupId;

        /// <summary>
        /// Insert mode. ListMakinaGroup stays null, so SetGroups always fetches the groups, and
        /// groupId must match exactly one fetched Id or 0 because SetGroups picks the match with
        /// Single.
        /// </summary>
        public MakinaInsert(UretimModulu sender, int groupId = 0)
        {
            InitializeComponent();
            this.Icon = Program.Icon;
            senderPage = sender;
            this.islem = Islem.Insert;
            this.GroupId = groupId;
        }

        /// <summary>
        /// Update mode. The given groups are bound as they are: SetGroups neither fetches nor
        /// appends the Id 0 entry, so makinaUpdate.GroupId must occur in makinaGroups exactly once.
        /// </summary>
        public MakinaInsert(UretimModulu sender, Makina makinaUpdate, List<MakinaGroup> makinaGroups)
        {
            InitializeComponent();
            this.Icon = Program.Icon;
            senderPage = sender;
            islem = Islem.Update;
            this.makinaUpdate = makinaUpdate;
            ListMakinaGroup = makinaGroups;
        }

        private void MakinaInsert_Load(object sender, EventArgs e)
        {
            #region KeyPress

            // Both numeric boxes share the keystroke handler from ControlEvents, and
            // btnKaydet_Click still parses their text when saving.
            textBoxAdedi.KeyPress += ControlEvents.textBox_VirgulluSayiGirisi_KeyPress;

            textBoxIslemeZamani.KeyPress += ControlEvents.textBox_VirgulluSayiGirisi_KeyPress;

            #endregion

            // The panel is placed at run time, 20 pixels below the save button and spanning from
            // label14's left edge to the grid's right edge, replacing the designer's small
            // placeholder bounds.
            panelMedia.Location = new Point(label14.Left, btnKaydet.Bottom + 20);
            panelMedia.Size = new Size(dgvMakinaOzellikleri.Right - panelMedia.Left, panelMediaHeight);

            // Builds a LabelDGVBaslik for the grid with this text, colour and size. The object is
            // not kept in a field, and in Update mode LoadMakinaOzellikleri builds another.
            new LabelDGVBaslik(dgvMakinaOzellikleri, "Makina Özellikleri", Color.Navy, 16);

            #region Insert Update Client Style

            switch (islem)
            {
                case Islem.Insert:
                    this.Text = "Makina Ekle";
                    break;

                case Islem.Update:
                    this.Text = "Makina Düzenle";

                    // Numbers are turned back into text with the current culture, the same culture
                    // Convert uses when they are parsed on save.
                    textBoxMakinaAdi.Text = makinaUpdate.Adi;
                    textBoxAdedi.Text = makinaUpdate.Adedi.ToString();
                    textBoxIslemeZamani.Text = makinaUpdate.IslemeZamani.ToString();
                    textBoxAciklama.Text = makinaUpdate.Aciklamasi;

                    // The media buttons appear only here, because new media are renamed from the
                    // machine id on upload and an unsaved machine has no id yet.
                    btnResimSec.Visible = true;
                    btnVideoSec.Visible = true;
                    // CreateDirectory returns the existing folder when it is already there, so
                    // this succeeds on every open.
                    localMediaFolder = Directory.CreateDirectory(Path.Combine(Program.LocalFolderPath, "Media")).FullName;

                    // With no media the panel stays hidden and the form keeps its height until
                    // ChooseMedia_Click shows it.
                    if (makinaUpdate.Medias != null && makinaUpdate.Medias.Count > 0)
                    {
                        ShowMedias();
                    }

                    LoadMakinaOzellikleri();

                    break;
            }

            // SetGroups is async void, so Load carries on at its first await: the drag handlers
            // below are attached before the combo box is filled.
            SetGroups();

            #endregion

            #region DragDrop Methods

            // Row-reordering handlers for the properties grid, attached in both modes.
            dgvMakinaOzellikleri.MouseMove += DGV_MouseMove;
            dgvMakinaOzellikleri.MouseDown += DGV_MouseDown;
            dgvMakinaOzellikleri.DragDrop += DGV_DragDrop;
            dgvMakinaOzellikleri.DragOver += DGV_DragOver;

            #endregion
        }

        /// <summary>
        /// In Update mode the given list is used directly. Otherwise it is fetched on a worker
        /// thread, and the await resumes on the UI thread, where the combo box is changed.
        /// </summary>
        async void SetGroups()
        {
            if (ListMakinaGroup == null)
            {
                await Task.Factory.StartNew(() =>
                {
                    // Fetches every group of the user's company by its SirketId.
                    MakinaGroup.Liste response = WebService.RequestGetAll<MakinaGroup.Liste>("MakinaGroupsGetAll", MenuSayfasi.kullanici.SirketId, null);
                    // The null-conditional keeps the list null when the response itself is null,
                    // which the check after the await handles.
                    ListMakinaGroup = response?.Groups;
                });
                // A failed request (the user is told) closes the form, as MakinaGroups does.
                if (ListMakinaGroup == null)
                {
                    Close();
                    return;
                }
                // Appended only to a fetched list, so a new machine's default GroupId of 0 always
                // has an entry to select.
                ListMakinaGroup.Add(new MakinaGroup { Id = 0, Name = "Diğer Makinalar" });
            }

            // DataSource is set before DisplayMember, so the items show by their Name property.
            cmbBoxGroup.DataSource = ListMakinaGroup;
            cmbBoxGroup.DisplayMember = "Name";
            // Single throws when no group or more than one group has the id, for example GroupId 7
            // with no group 7. The exception is not caught in this async void method.
            if (makinaUpdate == null)
                cmbBoxGroup.SelectedItem = ListMakinaGroup.Single(g => g.Id == GroupId);
            else
                cmbBoxGroup.SelectedItem = ListMakinaGroup.Single(g => g.Id == makinaUpdate.GroupId);
        }

        /// <summary>
        /// Allows a copy effect for whatever is dragged over the form.
        /// </summary>
        private void MakinaInsert_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// For a file drop, only the first path of the dropped set is shown in a message box.
        /// </summary>
        private void MakinaInsert_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                String[] files = (String[])e.Data.GetData(DataFormats.FileDrop);
                MessageBox.Show(files[0]);
            }

        }

        /// <summary>
        /// The checks run in a fixed order (empty name, duplicate name, group, processing time),
        /// and the first failure marks its control and stops the save.
        /// </summary>
        private void btnKaydet_Click(object sender, EventArgs e)
        {
            errorProvider.Clear();

            // When editing, the machine's own entry is left out, so saving it under its current
            // name is not counted as a duplicate.
            var allMakinas = senderPage.ListMakina;
            if (islem == Islem.Update)
            {
                allMakinas = senderPage.ListMakina.Where(m => m.Id != makinaUpdate.Id).ToList();
            }

            // Only an empty string is caught here; the duplicate check below compares trimmed
            // text.
            if ((string.IsNullOrEmpty(textBoxMakinaAdi.Text)))
            {
                ControlHelpers.ErrorProviderGoster(errorProvider, textBoxMakinaAdi, "Bu Alan Boş Bırakılamaz", ErrorIconAlignment.MiddleRight);
                return;
            }

            // Both sides are lowered and the typed name is also trimmed, so typing " Torna "
            // matches a stored "torna".
            if (allMakinas.Exists(m => m.Adi.ToLower() == textBoxMakinaAdi.Text.Trim().ToLower()))
            {
                ControlHelpers.ErrorProviderGoster(errorProvider, textBoxMakinaAdi, "Bu makina zaten var.", ErrorIconAlignment.MiddleRight);
                return;
            }

            // Null when the groups have not finished loading or nothing is selected.
            if (cmbBoxGroup.SelectedItem == null)
            {
                ControlHelpers.ErrorProviderGoster(errorProvider, cmbBoxGroup, "Grup seçilmedi. Herhangi bir gruba eklemek istemiyorsanız 'Diğer Makinalar' seçeneğini seçebilirsiniz.", ErrorIconAlignment.MiddleRight);
                return;
            }

            this.Cursor = Cursors.AppStarting;

            // Empty fields are sent as "0". The server receives the text itself, while the local
            // model gets the parsed value. Convert.ToInt16 accepts only whole numbers from -32768
            // to 32767, so any other processing time is refused here, before anything is sent.
            var adedi = textBoxAdedi.Text == "" ? "0" : textBoxAdedi.Text.Trim();
            // Both values reach Insert or Update as strings, because the server receives this
            // exact text.
            var islemeZamani = textBoxIslemeZamani.Text == "" ? "0" : textBoxIslemeZamani.Text.Trim();
            if (!short.TryParse(islemeZamani, out _))
            {
                this.Cursor = Cursors.Default;
                ControlHelpers.ErrorProviderGoster(errorProvider, textBoxIslemeZamani, "İşleme zamanı 32767'ye kadar bir tam sayı olmalıdır.", ErrorIconAlignment.MiddleLeft);
                return;
            }

            // Insert and Update handle their own replies; the cursor reset below also covers their
            // early returns.
            switch (islem)
            {
                case Islem.Insert:
                    Insert(adedi, islemeZamani);

                    break;
                case Islem.Update:
                    Update(adedi, islemeZamani);

                    break;
            }

            this.Cursor = Cursors.Default;
        }

        private void Insert(string adedi, string islemeZamani)
        {
            using (var client = new WebClient())
            {
                try
                {
                    // The model is built first, so the title-cased name, the parsed count and the
                    // grid properties are the values both sent and kept locally.
                    Makina makina = new Makina
                    {
                        Adi = textBoxMakinaAdi.Text.ToTitleCase(),
                        Adedi = Convert.ToDouble(adedi),
                        IslemeZamani = Convert.ToInt16(islemeZamani),
                        Aciklamasi = textBoxAciklama.Text,
                        Ozellikler = GetMakinaOzellikleri(),
                        Medias = new List<Models.Media>(),
                        GroupId = (cmbBoxGroup.SelectedItem as MakinaGroup).Id,
                    };

                    // Single quotes are removed from the description only in the request, while
                    // the local model keeps the typed text.
                    var requestParameters = new NameValueCollection
                    {
                        { "request" , "MakinaInsert" },
                        { "sirketId", MenuSayfasi.kullanici.SirketId.ToString() },
                        { "adi" , makina.Adi },
                        { "adedi", adedi },
                        { "islemeZamani", islemeZamani },
                        { "aciklama", makina.Aciklamasi.Replace("'","") },
                        { "ozellikler", JsonConvert.SerializeObject(makina.Ozellikler) },
                        { "groupId", makina.GroupId.ToString() },
                        { "keyword", Program.Keyword},
                    };

                    // The form is passed along with the parameters to WebService.GetResponse.
                    var response = WebService.GetResponse(requestParameters, this);

                    // State 1 carries the new id from the server, and it is stored before the
                    // material and cost calls that take it. The machine then joins ListMakina and
                    // the tree node is placed under its group id.
                    if (response.State == 1)
                    {
                        makina.Id = response.Id;
                        senderPage.ListMalzeme.AddRange(senderPage.MakinaMalzemeleriGet(makina.Id, idSarfMalzemelerMaliyeti));

                        senderPage.SelectedMaliyets.Add(makina.GetMaliyet(idSarfMalzemelerMaliyeti));
                        senderPage.MalzemeMaliyetiTutariUpdate(makina, idSarfMalzemelerMaliyeti);

                        ControlHelpers.SendNotification(this, "Eklendi");

                        senderPage.ListMakina.Add(makina);
                        senderPage.TreeViewAddMakina(makina, makina.GroupId.ToString());
                        new TimerFormKapatma(this);
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    else if (response.State == 2)
                    {
                        this.Cursor = Cursors.Default;
                        MessageBox.Show($"{requestParameters["adi"]} daha önceden kaydedildiği için lütfen farklı bir makina ismi yazınız.", "Makina Adı", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (response.State == 0)
                    {
                        // State 0 means the server did not add the machine; the form stays open so
                        // the input can be changed.
                        this.Cursor = Cursors.Default;
                        MessageBox.Show("Makina Eklenemedi!", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        // Any other state shows the server's raw response text.
                        this.Cursor = Cursors.Default;
                        MessageBox.Show(response.ResponseString, "Tanımlanamayan Response");
                    }
                }
                catch (WebException)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("İnternete Bağlanılamadı!");
                }
            }
        }

        /// <summary>
        /// Media is handled before the request so that mediaNames lists exactly the names the
        /// server should keep, in panel order. Already uploaded media keep their name. New ones are
        /// renamed from the machine id and uploaded, and are listed only if the upload
        /// reports state 1.
        /// </summary>
        private void Update(string adedi, string islemeZamani)
        {
            // The media tiles are read in Controls order, which is the order they were added, so
            // mediaNames follows the panel's left-to-right layout.
            using (var client = new WebClient())
            {
                try
                {
                    var mediaNames = new List<string>();

                    foreach (var obj in panelMedia.Controls)
                    {
                        if (obj is CustomPictureBox)
                        {
                            var media = (obj as CustomPictureBox).Media;
                            // An uploaded tile keeps its server name and is simply listed again.
                            if (media.Uploaded)
                            {
                                mediaNames.Add(media.Name);
                            }
                            else
                            {
                                // The path is captured before SetName, so the cache copy below
                                // reads the file as picked and not the renamed value.
                                var path = media.Url;
                                media.SetName(makinaUpdate.Id);
                                // A failed upload leaves the tile in the panel but unlisted, and
                                // it remains not uploaded, so the next save tries it again.
                                media.Uploaded = MediaHelper.ImageUpload(media).State == 1;
                                if (media.Uploaded)
                                {
                                    mediaNames.Add(media.Name);
                                    // Added to the model so the deletion pass after a successful
                                    // save treats it as kept.
                                    makinaUpdate.Medias.Add(media);

                                    // Copies the picked file into the cache under its new name, so
                                    // AddPictureBox finds it locally next time instead of
                                    // downloading it.
                                    Thread thr = new Thread(() =>
                                    {
                                        string imageLocation = Path.Combine(localMediaFolder, media.Name);
                                        File.Copy(path, imageLocation);
                                    });
                                    thr.Start();
                                }
                            }
                        }
                    }

                    // Parsed for the local model only; the request sends the text.
                    var adediDouble = Convert.ToDouble(adedi);
                    // The grid properties are stored on the model before the request, so they stay
                    // on it even when the save fails.
                    makinaUpdate.Ozellikler = GetMakinaOzellikleri();

                    var requestParameters = new NameValueCollection
                    {
                        { "request" , "MakinaUpdate" },
                        { "sirketId", MenuSayfasi.kullanici.SirketId.ToString() },
                        { "id", makinaUpdate.Id.ToString() },
                        { "adi" , textBoxMakinaAdi.Text.ToTitleCase() },
                        { "adedi", adedi },
                        { "islemeZamani", islemeZamani },
                        { "aciklama", textBoxAciklama.Text.Replace("'","") },
                        { "ozellikler", OtherHelpers.SerializeObject(makinaUpdate.Ozellikler) },
                        { "media", JsonConvert.SerializeObject(mediaNames) },
                        { "groupId", (cmbBoxGroup.SelectedItem as MakinaGroup).Id.ToString() },
                        { "keyword", Program.Keyword},
                    };

                    var response = WebService.GetResponse(requestParameters, this);
                    if (response.State == 1)
                    {
                        // Media still on the model but missing from mediaNames were removed from
                        // the panel. They are deleted through MediaMultiDelete on a separate
                        // thread and then dropped from the list.
                        Thread thrMedia = new Thread(() =>
                        {
                            var deletedMedii = makinaUpdate.Medias.Where(me => !mediaNames.Contains(me.Name)).ToList();
                            MediaHelper.MediaMultiDelete(deletedMedii, localMediaFolder);
                            makinaUpdate.Medias = makinaUpdate.Medias.Except(deletedMedii).ToList();
                        });
                        thrMedia.Start();


                        ControlHelpers.SendNotification(this, "Kaydedildi");

                        // The old group is captured before it is overwritten, so UpdateMakinaNode
                        // can move the node from it.
                        var oldGroupId = makinaUpdate.GroupId;
                        // The name and description are taken from the request, so the local copy
                        // matches what was sent, in title case and without single quotes.
                        makinaUpdate.Adi = requestParameters["adi"];
                        makinaUpdate.Adedi = adediDouble;
                        makinaUpdate.IslemeZamani = Convert.ToInt16(islemeZamani);
                        makinaUpdate.Aciklamasi = requestParameters["aciklama"];
                        makinaUpdate.GroupId = (cmbBoxGroup.SelectedItem as MakinaGroup).Id;
                        // A machine moved to another group goes to its end, like its node below.
                        if (makinaUpdate.GroupId != oldGroupId) makinaUpdate.Order = 0;

                        // The node is updated from the new values together with the old group id.
                        senderPage.UpdateMakinaNode(makinaUpdate, oldGroupId);
                        new TimerFormKapatma(this);
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    else if (response.State == 0)
                    {
                        // State 0 means the server did not save the changes; the form stays open.
                        this.Cursor = Cursors.Default;
                        MessageBox.Show("Makina Düzenlenemedi!", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        // Any other state shows the raw response.
                        this.Cursor = Cursors.Default;
                        MessageBox.Show(response.ResponseString, "Tanımlanamayan Response");
                    }
                }
                catch (WebException)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("İnternete Bağlanılamadı!");
                }
            }
        }

        /// <summary>
        /// Adds one row per stored property in stored order. The values are positional, so they
        /// must follow the column order, Baslik then Deger.
        /// </summary>
        void LoadMakinaOzellikleri()
        {
            new LabelDGVBaslik(dgvMakinaOzellikleri, "Özellikler", Color.Navy, 16);

            if (makinaUpdate.Ozellikler != null && makinaUpdate.Ozellikler.Count > 0)
            {
                foreach (Ozellik ozellik in makinaUpdate.Ozellikler)
                {
                    dgvMakinaOzellikleri.Rows.Add(ozellik.Baslik, ozellik.Deger);
                }
            }
        }

        /// <summary>
        /// Collects every row with at least one filled cell, and an empty cell becomes "". For
        /// example, a row with only Deger "380V" yields Baslik "" and Deger "380V". The empty
        /// new-entry row has null cells and is skipped.
        /// </summary>
        List<Ozellik> GetMakinaOzellikleri()
        {
            var rowCount = dgvMakinaOzellikleri.Rows.Count;
            var makinaOzellikleri = new List<Ozellik>();

            for (int i = 0; i < rowCount; i++)
            {
                if (dgvMakinaOzellikleri.Rows[i].Cells["Baslik"].Value != null || dgvMakinaOzellikleri.Rows[i].Cells["Deger"].Value != null)
                {
                    var makinaOzellik = new Ozellik();
                    makinaOzellik.Baslik = dgvMakinaOzellikleri.Rows[i].Cells["Baslik"].Value == null ? "" : dgvMakinaOzellikleri.Rows[i].Cells["Baslik"].Value.ToString();
                    makinaOzellik.Deger = dgvMakinaOzellikleri.Rows[i].Cells["Deger"].Value == null ? "" : dgvMakinaOzellikleri.Rows[i].Cells["Deger"].Value.ToString();
                    makinaOzellikleri.Add(makinaOzellik);
                }
            }
            return makinaOzellikleri;
        }

        #region Makina Resim İşlemleri

        /// <summary>
        /// Grows the form by the panel height and anchors the panel on all sides, so it resizes
        /// with the form and SizeChanged lays the tiles out again. Tiles are placed at index 0, 1,
        /// 2 and so on.
        /// </summary>
        void ShowMedias()
        {
            this.Height = this.Height + panelMediaHeight;
            panelMedia.Visible = true;
            panelMedia.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
            panelMedia.SizeChanged += PanelMedia_SizeChanged;

            int index = 0;
            foreach (var media in makinaUpdate.Medias)
            {
                AddPictureBox(media, index);
                index++;
            }
        }

        /// <summary>
        /// Lays the tiles out again in Controls order, one panel height apart with sides 20
        /// smaller. For example, a height of 130 gives 110-pixel tiles at x = 0, 130, 260.
        /// </summary>
        private void PanelMedia_SizeChanged(object sender, EventArgs e)
        {
            var index = 0;
            foreach (Control control in panelMedia.Controls)
            {
                control.Left = index * panelMedia.Height;
                control.Size = new Size(panelMedia.Height - 20, panelMedia.Height - 20);
                index++;
            }
        }

        /// <summary>
        /// The tile is added at once with a placeholder and the context menu, then its image is
        /// filled in after the awaits. Being async void, callers continue as soon as the first
        /// await is reached.
        /// </summary>
        async void AddPictureBox(Models.Media media, int index)
        {
            CustomPictureBox pBox = new CustomPictureBox();

            try
            {
                // With AutoScroll, a control's Location is relative to the scrolled view, so
                // scrolling back to the origin makes index times height an absolute position.
                panelMedia.AutoScrollPosition = new Point(0);

                pBox.Size = new Size(panelMedia.Height - 20, panelMedia.Height - 20);
                pBox.Location = new Point(index * panelMedia.Height, 0);

                pBox.UseWaitCursor = true;
                pBox.Media = media;
                pBox.Image = Properties.Resources.giphy;
                pBox.ContextMenuStrip = SagMenuMedia;
                panelMedia.Controls.Add(pBox);

                // An uploaded image comes from the cache by name when it is there and is
                // downloaded otherwise. A new image is read from its picked path.
                if (media.Type == Models.Media.Types.Image)
                {
                    if (media.Uploaded)
                    {
                        using (WebClient client = new WebClient())
                        {
                            var imageLocation = Path.Combine(localMediaFolder, media.Name);
                            if (File.Exists(imageLocation))
                            {
                                #region kayitli dosyadan açma

                                // The file is read on a pool thread, and the image is assigned
                                // after the await on the UI thread.
                                var image = await Task.Run(() => MediaHelper.ReadImageFile(imageLocation));
                                pBox.Image = image;

                                #endregion
                            }
                            else
                            {
                                #region cloud
                                // The MemoryStream stays open because GDI+ needs the source stream
                                // for the whole life of an image made with FromStream. The
                                // downloaded bytes are then written to the cache on a separate
                                // thread.
                                var imageData = await client.DownloadDataTaskAsync(media.Url);
                                pBox.Image = Image.FromStream(new MemoryStream(imageData));
                                Thread thr = new Thread(() =>
                                {
                                    // write the bytes in a file
                                    using (Stream output = File.OpenWrite(imageLocation))
                                    {
                                        output.Write(imageData, 0, imageData.Length);
                                    }
                                });
                                thr.Start();

                                #endregion
                            }
                        }
                    }
                    else
                    {
                        #region local

                        // A picked image is not uploaded yet, so its Url is the local file path
                        // chosen in the dialog.
                        var image = await Task.Run(() => MediaHelper.ReadImageFile(media.Url));
                        pBox.Image = image;

                        #endregion
                    }
                }
                else if (media.Type == Models.Media.Types.Video && !media.Uploaded)
                {
                    // A picked video is a local file, not yet named: only its tile is shown.
                    pBox.Image = Properties.Resources.Video_Dar;
                }
                else if (media.Type == Models.Media.Types.Video)
                {
                    // An uploaded video shows a fixed tile. Its Url is pointed at the cache file,
                    // downloading it first when missing, and the write is awaited so the Url only
                    // ever names a complete file.
                    pBox.Image = Properties.Resources.Video_Dar;
                    using (WebClient client = new WebClient())
                    {
                        var imageLocation = Path.Combine(localMediaFolder, media.Name);
                        if (File.Exists(imageLocation))
                        {
                            pBox.Media.Url = imageLocation;
                        }
                        else
                        {
                            var imageData = await client.DownloadDataTaskAsync(media.Url);
                            await Task.Run(() =>
                            {
                                using (Stream output = File.OpenWrite(imageLocation))
                                {
                                    output.Write(imageData, 0, imageData.Length);
                                }
                            });
                            pBox.Media.Url = imageLocation;
                        }
                    }
                }

                // This is reached only when every step succeeded; after a failure the tile keeps
                // the wait cursor and its placeholder.
                pBox.UseWaitCursor = false;
            }
            catch (Exception ex)
            {
                // The tile stays in the panel; the user gets a notification and the exception goes
                // to the error report.
                ControlHelpers.SendNotification(this, "Resim Gösterilemedi!");
                OtherHelpers.SendErrorReport("AddPictureBox", ex.ToString(), this);
            }
        }

        /// <summary>
        /// Tiles to the right of the removed one move one panel height left, keeping the spacing
        /// SizeChanged uses. For example, with tiles at 0, 100 and 200, removing the one at 100
        /// moves the last to 100.
        /// </summary>
        void RemovePictureBox(CustomPictureBox pictureBox, Panel mediaPaneli)
        {
            foreach (Control control in mediaPaneli.Controls)
            {
                if (control.Left > pictureBox.Left)
                {
                    control.Left = control.Left - mediaPaneli.Height;
                }
            }
            mediaPaneli.Controls.Remove(pictureBox);
        }

        /// <summary>
        /// Fits the image into the tile while keeping its aspect ratio, first by width and then by
        /// height when too tall. A 4000x3000 image in an 80x80 tile gives 80x60, and a 3000x4000
        /// image gives 60x80. Integer division truncates. The source bitmap is disposed here, and
        /// the caller owns the returned one.
        /// </summary>
        public Bitmap GetSmallImage(string path, CustomPictureBox pictureBox)
        {
            using (Bitmap image = new Bitmap(path))
            {
                int orgHeight = image.Height;
                int orgWidth = image.Width;

                int imgWidth = pictureBox.Width;
                int imgHeight = orgHeight * imgWidth / orgWidth;
                int cerceveYuksekligi = pictureBox.Height;

                if (imgHeight > cerceveYuksekligi)
                {
                    imgWidth = orgWidth * cerceveYuksekligi / orgHeight;
                    imgHeight = cerceveYuksekligi;
                }
                Bitmap bmp = new Bitmap(imgWidth, imgHeight, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);

                using (Graphics gr = Graphics.FromImage(bmp))
                {
                    gr.DrawImage(image, new Rectangle(System.Drawing.Point.Empty, bmp.Size));
                }
                return bmp;
            }
        }

        /// <summary>
        /// Counts the panel's controls that are PictureBox instances; ChooseMedia_Click uses the
        /// count as the first free tile index.
        /// </summary>
        int GetPBoxCountInPanel(Panel panel)
        {
            var pBoxCount = 0;
            foreach (var box in panel.Controls)
            {
                if ((box as Control) is PictureBox)
                {
                    pBoxCount++;
                }
            }
            return pBoxCount;
        }

        /// <summary>
        /// Rounds the ratio to two decimals and then scales it, so 1 of 3 gives 0.33 and then 33.
        /// </summary>
        int GetPercentage(long position, long length)
        {
            return (int)(Math.Round((double)position / length, 2) * 100);
        }

        /// <summary>
        /// Encodes both images in their own raw formats and compares the encodings as Base64 text.
        /// Equal pixels saved in different formats therefore do not match.
        /// </summary>
        bool IsTwins(PictureBox pictureBox, Image image)
        {
            byte[] arr1, arr2;

            using (var ms = new MemoryStream())
            {
                pictureBox.Image.Save(ms, pictureBox.Image.RawFormat);
                arr1 = ms.ToArray();
            }
            using (var ms = new MemoryStream())
            {
                image.Save(ms, image.RawFormat);
                arr2 = ms.ToArray();
            }

            String strImage = Convert.ToBase64String(arr1);
            String secondImage = Convert.ToBase64String(arr2);

            return string.Equals(strImage, secondImage);
        }

        /// <summary>
        /// Uses the same encoding comparison as IsTwins against every tile that has an image,
        /// stopping at the first match.
        /// </summary>
        bool ExistImage(Image image,Panel mediaPaneli) 
        {   //bayt congi geliyor biri aynı resim mi diye bakiyor    

            byte[] arr;
            using (var ms = new MemoryStream())
            {
                image.Save(ms, image.RawFormat);
                arr = ms.ToArray();
            }
            String str1 = Convert.ToBase64String(arr);

            var result = false;
            foreach (Control obj in mediaPaneli.Controls)
            {
                if (obj is CustomPictureBox)
                {
                    CustomPictureBox pb = obj as CustomPictureBox;
                    if (pb.Image != null)
                    {
                        byte[] arr2;
                        using (var ms = new MemoryStream())
                        {
                            pb.Image.Save(ms, pb.Image.RawFormat);
                            arr2 = ms.ToArray();
                        }
                        String str2 = Convert.ToBase64String(arr2);

                        if (string.Equals(str1, str2))
                        {
                            result = true;
                            break;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The button that was clicked sets the media type and the dialog filter. The buttons are
        /// disabled while tiles are added, but AddPictureBox returns at its first await, so they
        /// are enabled again before the loading finishes.
        /// </summary>
        private void ChooseMedia_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;

            Models.Media.Types mediaType = Models.Media.Types.Image;
            if (btn == btnVideoSec)
            {
                mediaType = Models.Media.Types.Video;
            }
            // Clears the designer's default file name before the dialog opens.
            openFileDialog.FileName = "";
            if (mediaType == Models.Media.Types.Image)
            {
                openFileDialog.Filter = "Resim Dosyaları | *.jpg; *.png";
                openFileDialog.Title = "Makina Resmi Seçiniz";
            }
            else if (mediaType == Models.Media.Types.Video)
            {
                openFileDialog.Filter = "Video Dosyaları | *.avi; *.mkv; *.mp4; *.wmv; *.mov";
                openFileDialog.Title = "Makina Videosu Seçiniz";
            }

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                btnKaydet.Enabled = false;
                btnResimSec.Enabled = false;
                btnVideoSec.Enabled = false;

                this.Cursor = Cursors.AppStarting;

                // Unlike ShowMedias, this path neither anchors the panel nor hooks SizeChanged.
                if (!panelMedia.Visible)
                {
                    this.Height = this.Height + panelMediaHeight;
                    panelMedia.Visible = true;
                }

                // New tiles continue after the existing ones; for example, with 2 tiles present,
                // three picked files get indices 2, 3 and 4.
                var index = GetPBoxCountInPanel(panelMedia);
                foreach (string fileName in openFileDialog.FileNames)
                {
                    AddPictureBox(new Models.Media { Url = fileName, Type = mediaType }, index);
                    index++;
                }

                this.Cursor = Cursors.Default;
                btnKaydet.Enabled = true;
                btnResimSec.Enabled = true;
                btnVideoSec.Enabled = true;
            }


        }

        /// <summary>
        /// Disposes each tile's image before the form closes, then forces a garbage collection.
        /// </summary>
        private void MakinaInsert_FormClosing(object sender, FormClosingEventArgs e)
        {
            foreach (var obj in panelMedia.Controls)
            {
                if (obj is CustomPictureBox)
                {
                    (obj as CustomPictureBox).Image.Dispose();
                }
            }
            GC.Collect();
        }

        private void SagMenuMediaReplace_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// SourceControl is the tile that was right-clicked. Removing it only takes it out of the
        /// panel; the server and the cache drop it on the next successful Update, because its name
        /// is then missing from mediaNames.
        /// </summary>
        private void SagMenuMediaDelete_Click(object sender, EventArgs e)
        {
            var pictureBox = (CustomPictureBox)(((sender as ToolStripMenuItem).Owner as ContextMenuStrip).SourceControl);
            var MediaName = "Resmi";
            var MedyaName = "Resim";
            if (pictureBox.Media.Type == Models.Media.Types.Video)
            {
                MediaName = "Videoyu";
                MedyaName = "Video";
            }
            if (MessageBox.Show(MediaName + " Silmek istediğinizden emin misiniz?", MedyaName + " Siliniyor", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                RemovePictureBox(pictureBox, panelMedia);
            }
        }

        #endregion

        #region DragDrop Methods

        /// <summary>
        /// The drag box is Empty when no row is under the press, which prevents any drag; the row
        /// index is the row where the button went down.
        /// </summary>
        Rectangle dragBoxFromMouseDown;
        int rowIndexFromMouseDown;
        int rowIndexOfItemUnderMouseToDrop;

        /// <summary>
        /// A drag starts only while the left button is held and the pointer has left the DragSize
        /// box around the press point. The box is non-empty only after a row was hit, so the stored
        /// index is valid here.
        /// </summary>
        private void DGV_MouseMove(object sender, MouseEventArgs e)
        {
            var dgv = (DataGridView)sender;

            if ((e.Button & MouseButtons.Left) == MouseButtons.Left &&
                        dragBoxFromMouseDown != Rectangle.Empty &&
                        !dragBoxFromMouseDown.Contains(e.X, e.Y) && dgv.Rows.Count != 0)
            {
                // Select the row if any.
                dgv.Rows[rowIndexFromMouseDown].Selected = true;
                //Proceed with the drag and drop, passing in the list item.                   
                DragDropEffects dropEffect = dgv.DoDragDrop(
                dgv.Rows[rowIndexFromMouseDown], DragDropEffects.Move);
            }
        }

        // Store the index of the item the mouse is on.
        private void DGV_MouseDown(object sender, MouseEventArgs e)
        {
            var dgv = (DataGridView)sender;

            rowIndexFromMouseDown = dgv.HitTest(e.X, e.Y).RowIndex;

            if (rowIndexFromMouseDown != -1)
            {
                // Remember the point where the mouse down occurred. 
                // The DragSize indicates the size that the mouse can move 
                // before a drag event should be started.                
                Size dragSize = SystemInformation.DragSize;

                // Create a rectangle using the DragSize, with the mouse position being
                // at the center of the rectangle.

                dragBoxFromMouseDown = new Rectangle(new System.Drawing.Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)), dragSize);
            }
            else
            // Reset the rectangle if the mouse is not over a row.
            {
                dragBoxFromMouseDown = Rectangle.Empty;
            }
        }

        // Drop the item and insert into new location.
        private void DGV_DragDrop(object sender, DragEventArgs e)
        {
            var dgv = (DataGridView)sender;

            // The mouse locations are relative to the screen, so they must be 
            // converted to client coordinates.         
            System.Drawing.Point clientPoint = dgv.PointToClient(new System.Drawing.Point(e.X, e.Y));

            // Get the row index of the item the mouse is below.
            rowIndexOfItemUnderMouseToDrop = dgv.HitTest(clientPoint.X, clientPoint.Y).RowIndex;

            // If the drag operation was a move then remove and insert the row.
            if (rowIndexOfItemUnderMouseToDrop != -1 && e.Effect == DragDropEffects.Move)
            {
                DataGridViewRow rowToMove = e.Data.GetData(typeof(DataGridViewRow)) as DataGridViewRow;
                // A drop that carries no row (a file) or the empty new-entry row moves nothing. A
                // row dropped on the new-entry row goes last, just before it.
                if (rowToMove == null || rowToMove.IsNewRow) return;
                if (dgv.Rows[rowIndexOfItemUnderMouseToDrop].IsNewRow) rowIndexOfItemUnderMouseToDrop--;

                // The row is removed before it is inserted, so the target index counts the shorter
                // list. Rows A,B,C,D: dragging B onto D gives A,C,D,B; dragging D onto B gives
                // A,D,B,C.
                dgv.Rows.RemoveAt(rowIndexFromMouseDown);
                dgv.Rows.Insert(rowIndexOfItemUnderMouseToDrop, rowToMove);
                dgv.ClearSelection();
                dgv.Rows[rowIndexOfItemUnderMouseToDrop].Selected = true;
            }
        }

        // Set the drop effect to take place if the dragged data can be moved,
        // else set to none.
        private void DGV_DragOver(object sender, DragEventArgs e)
        {
            // Every drag over the grid gets Move, so drops without a row also reach DGV_DragDrop,
            // which ignores them.
            e.Effect = DragDropEffects.Move;
        }

        #endregion
    }
}
