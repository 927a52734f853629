/*
 * Shows the machines of MenuSayfasi.kullanici.SirketId in a three-level tree (group, machine, and
 * each Malzeme-type cost) and, beside it, a list whose layout follows the selected level: a cost
 * breakdown for a machine, or the material rows of one cost. Data comes from WebService calls and
 * is kept in shared lists (ListMakina, ListMakinaGroup, ListMalzeme, GuncelGiderler) that the
 * tree, the list and dgvDepo all read. Local lists and nodes change only after the server answers
 * with State 1. Costs are fetched one group at a time on first expand, and materials one cost at a
 * time on first selection. Machines move by drag and drop or the context menu, and every affected
 * Order is sent before the tree changes.
 */
using ElneVio.CustomControls;
using ElneVio.Models;
using ElneVio.Properties;
using ElneVio.Utilities;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ElneVio.Views.Uretim
{
	/// <summary>
	/// Everything loaded is held in fields for the life of the form. The only thing fetched again
	/// is the material rows of a cost that SelectedMaliyets does not yet hold.
	/// </summary>
	public class UretimModulu : Form
	{
		private LabelDGVBaslik lblMalzemelerBaslik;
		private LabelDGVBaslik lblMakinalarBaslik;
		/// <summary>
		/// Every machine loaded at start. DownloadMakinaMaliyetler fills in costs on these same
		/// instances, and BtnMakinaSort_Click replaces the list with a sorted copy.
		/// </summary>
		public List<Makina> ListMakina;
		/// <summary>
		/// The groups sent by the server, plus the Id 0 group that ShowMakinalar adds when none has
		/// Id 0. Group nodes in the tree are keyed by these Ids.
		/// </summary>
		public List<MakinaGroup> ListMakinaGroup;
		/// <summary>
		/// The node selected before the current one. AfterSelect compares its Level to decide
		/// whether the list must switch layout. It is not updated when AfterSelect returns early.
		/// </summary>
		private TreeNode lastNode;
		private CustomListView listViewMalzemeler;
		private LabelToplamTutar lblToplamTutar;
		private SagMenuMakinalar sagMenuMakinalar;
		/// <summary>
		/// Set by AfterSelect for both machine and cost nodes. The material handlers, the paste
		/// handler and dgvDepo read it.
		/// </summary>
		private Makina selectedMakina;
		/// <summary>
		/// Null while a machine is shown. ListViewMalzemeler_DoubleClick uses that to tell the two
		/// list layouts apart.
		/// </summary>
		private Makina.Maliyet selectedMaliyet;
		/// <summary>
		/// Cache of material rows for every machine and cost fetched so far. Rows are filtered by
		/// MakinaId and MaliyetId whenever one cost is shown or summed.
		/// </summary>
		public List<Makina.Malzeme> ListMalzeme = new List<Makina.Malzeme>();
		/// <summary>
		/// Costs whose rows are already in ListMalzeme. AfterSelect skips the request for these.
		/// </summary>
		public List<Makina.Maliyet> SelectedMaliyets = new List<Makina.Maliyet>();
		/// <summary>
		/// Null until the dgvDepo list has loaded. DepodanMalzemeEkle uses that to run its one-time
		/// setup.
		/// </summary>
		private BindingList<Malzeme> listDepo;
		private Label CursorLabel;
		/// <summary>
		/// Rows kept by the copy handler for paste. These are the ListMalzeme instances themselves;
		/// paste makes new rows from them through Copy.
		/// </summary>
		public List<Makina.Malzeme> PanoMalzeme;
		/// <summary>
		/// Latest expense per name, fetched on the first machine selection and kept for the life of
		/// the form.
		/// </summary>
		private List<Gider> GuncelGiderler;
		/// <summary>
		/// The extra width each of the tree, the list and dgvDepo receives. It is computed once in
		/// UretimLoad, and zero or less means no widening.
		/// </summary>
		private int GenislikFarki;
		/// <summary>
		/// False at start, so the first sort click sorts A to Z.
		/// </summary>
		private bool makinalarASC;
		private ToolTip toolTip = new ToolTipExcelButton { ToolTipTitle = "Alfabetik Sıralama" };
		private CustomDataGridView dgvDepo = new CustomDataGridView();
		/// <summary>
		/// Counts animation steps of the search box; it is reset to 0 after 40.
		/// </summary>
		private int tick;
		/// <summary>
		/// Rectangle.Empty means no drag can start from the current press.
		/// </summary>
		private Rectangle dragBoxFromMouseDown;
		/// <summary>
		/// Offset of the mouse press inside the dragged node's bounds.
		/// </summary>
		private Point dragStartPos;
		private IContainer components = null;
		private TreeView treeViewMakinalar;
		private MenuStrip ustMenu;
		private ToolStripMenuItem ustMenuMakinaEkle;
		private Label lblAra;
		private TextBox txtBoxAra;
		private Button btnMalzemeEkle;
		private ContextMenuStrip SagMenuMalzeme;
		private ToolStripMenuItem sagMenuMalzemeUpdate;
		private ToolStripMenuItem sagMenuMalzemeDelete;
		private ToolStripMenuItem sagMenuMalzemeCopy;
		private ToolStripMenuItem sagMenuMalzemePaste;
		private Panel panelMakinaProperties;
		private Label lblislemeZamani;
		private Label label3;
		private Label lblAdedi;
		private Label label2;
		private Label label1;
		private RichTextBox richTextBoxAciklama;
		private DataGridView dgvMakinaOzellikleri;
		private DataGridViewTextBoxColumn Baslik;
		private DataGridViewTextBoxColumn Deger;
		private Button btnMakinaSort;
		private Button btnMakinaAra;
		private TextBox tBoxMakinaAra;
		private Timer timerAnimation;
		private ToolStripMenuItem sagMenuMalzemeSelectAll;
		private ToolStripMenuItem ustMenuMakinaGruplari;
		private ToolStripMenuItem TopMenuExport;

		/// <summary>
		/// listViewMalzemeler is a CustomListView made here rather than in InitializeComponent. Its
		/// place and size are set later in UretimLoad and AfterSelect.
		/// </summary>
		public UretimModulu()
		{
			InitializeComponent();
			Icon = Program.Icon;
			listViewMalzemeler = new CustomListView();
			this.Controls.Add(listViewMalzemeler);
		}

		/// <summary>
		/// The loading indicator stays open while UretimLoad runs its web requests synchronously.
		/// The handlers and helper controls below are set up afterwards, whether or not loading
		/// succeeded.
		/// </summary>
		private void UretimModulu_Load(object sender, EventArgs e)
		{
			this.Cursor = Cursors.AppStarting;
			var loadingHelper = new Utilities.LoadingHelper();
			loadingHelper.OpenLoading();
			UretimLoad();

			// Events
			treeViewMakinalar.MouseDown += new MouseEventHandler(ControlEvents.Dgv_MouseDown);

			// The tree's context menu is built in code. Its items are shown per node level in the
			// Opening handler below.
			sagMenuMakinalar = new SagMenuMakinalar();
			sagMenuMakinalar.SagMenuUpdate.Click += OnUpdate;
			sagMenuMakinalar.SagMenuDelete.Click += OnDelete;
			sagMenuMakinalar.SagMenuDepodanMalzemeEkle.Click += (s, ee) => DepodanMalzemeEkle();
			sagMenuMakinalar.SagMenuRename.Click += SagMenuRename_Click;
			sagMenuMakinalar.SagMenuAddMakina.Click += SagMenuAddMakina_Click;
			// Menu items depend on the node level: 0 is a group, 1 is a machine, 2 is a materials
			// cost. With no node selected (a right click on empty space after a sort or a delete)
			// the menu does not open.
			sagMenuMakinalar.Opening += (s, args) =>
			{
				TreeNode tn = treeViewMakinalar.SelectedNode;
				if (tn == null)
				{
					args.Cancel = true;
					return;
				}
				bool lvl0 = tn.Level == 0;
				bool lvl1 = tn.Level == 1;
				bool lvl2 = tn.Level == 2;

				sagMenuMakinalar.SagMenuAddMakina.Visible = lvl0;
				sagMenuMakinalar.SagMenuRename.Visible = lvl0;
				sagMenuMakinalar.SagMenuUpdate.Visible = lvl1;
				sagMenuMakinalar.SagMenuDelete.Visible = lvl1;
				sagMenuMakinalar.SagMenuMove.Visible = lvl1;
				sagMenuMakinalar.SagMenuDepodanMalzemeEkle.Visible = lvl2;
				sagMenuMakinalar.SagMenuTutarUpdate.Visible = lvl2;

				if (lvl1)
				{
					// The move submenu is rebuilt on every opening, so it lists the group nodes as
					// they are at that moment.
					sagMenuMakinalar.SagMenuMove.DropDownItems.Clear();
					foreach (TreeNode node in treeViewMakinalar.Nodes)
					{
						// Each group except the machine's own becomes a move target. The item's
						// Name carries the group node key that ToolStripItemMoveToGroup_Click
						// looks up.
						if (node.Name != tn.Parent.Name)
						{
							ToolStripItem item = new ToolStripMenuItem(node.Text);
							item.Name = node.Name;
							item.Click += ToolStripItemMoveToGroup_Click;
							sagMenuMakinalar.SagMenuMove.DropDownItems.Add(item);
						}
					}
				}
			};
			treeViewMakinalar.ContextMenuStrip = sagMenuMakinalar;

			// A label that follows the pointer while a machine is dragged. Because it is a child
			// of the tree, its Location is in tree client coordinates, which DragOver computes
			// with PointToClient.
			CursorLabel = new Label()
			{
				ForeColor = Color.White,
				BackColor = SystemColors.ActiveCaption,
				AutoSize = false,
				Width = treeViewMakinalar.Width - 60,
				Height = 18,
				Visible = false,
				Font = treeViewMakinalar.Font,
			};
			treeViewMakinalar.Controls.Add(CursorLabel);

			// AfterSelect later sets ColumnTutarIndex to 2 or 5 and switches OrtalamaGoster to
			// suit each list layout.
			lblToplamTutar = new LabelToplamTutar(listViewMalzemeler, 2, true, "", true);

			listViewMalzemeler.DoubleClick += ListViewMalzemeler_DoubleClick;
			// The dgvDepo events are wired once here. The grid itself is added to the form and
			// bound only when DepodanMalzemeEkle first succeeds.
			Set_dgvDepo();
			this.FormClosed += (s, ee) =>
			{
				GC.Collect();
			};
			loadingHelper.CloseLoading();
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Lays out the tree and its buttons, loads machines and then groups, and draws the tree. A
		/// failed request shows a message and leaves the tree and buttons hidden, as
		/// InitializeComponent created them.
		/// </summary>
		private void UretimLoad()
		{
			// treeView Makinalar
			treeViewMakinalar.Location = new Point(10, ustMenu.Bottom + 40);
			// The tree runs from 40 px below the menu down to 50 px above the form's bottom edge.
			treeViewMakinalar.Size = new Size(310, this.Height - treeViewMakinalar.Top - 50);
			lblMakinalarBaslik = new LabelDGVBaslik(treeViewMakinalar, "MAKiNALAR", Color.Navy, 18);

			// Sort Button
			btnMakinaSort.Location = new Point(treeViewMakinalar.Left, treeViewMakinalar.Top - btnMakinaSort.Height - 5);
			toolTip.SetToolTip(btnMakinaSort, "Makinaları A'dan Z'ye sıralar.");

			// Each of the three panels gets one third of the width beyond 1382 px. Example: a 1920
			// px form gives (1920 - 1382) / 3 = 179 by integer division; below 1385 px the value
			// is 0 or less and no panel widens.
			GenislikFarki = (this.Width - 1382) / 3;
			if (GenislikFarki > 0)
			{
				treeViewMakinalar.Width += GenislikFarki;
			}
			// The search button is placed after the widening so it stays flush with the tree's
			// right edge.
			btnMakinaAra.Location = new Point(treeViewMakinalar.Right - btnMakinaAra.Width, btnMakinaSort.Top);

			// listViewMalzemeler
			listViewMalzemeler.Location = new Point(treeViewMakinalar.Right + 10, treeViewMakinalar.Top);
			lblMalzemelerBaslik = new LabelDGVBaslik(listViewMalzemeler, "Malzemeler", Color.Navy, 16);

			// ShowMakinalar needs both lists, so it runs only after both requests have succeeded.
			if (!MakinalarGetAllWithoutMaliyet())
			{
				MessageBox.Show("Makinalar Alınamadı!"); return;
			}
			if (!MakinaGroupsGetAll())
			{
				MessageBox.Show("Makinalar Grupları Alınamadı!"); return;
			}
			ShowMakinalar();
			treeViewMakinalar.Visible = true;
			btnMakinaSort.Visible = true;
			btnMakinaAra.Visible = true;
		}

		private bool MakinalarGetAll()
		{
			var liste = WebService.RequestGetAll<Makina.Liste>("MakinalarGetAll", MenuSayfasi.kullanici.SirketId, this);
			if (liste == null) return false;
			ListMakina = liste.Makinalar;
			return true;
		}

		private bool MakinaGroupsGetAll()
		{
			var liste = WebService.RequestGetAll<MakinaGroup.Liste>("MakinaGroupsGetAll", MenuSayfasi.kullanici.SirketId, this);
			if (liste == null) return false;
			ListMakinaGroup = liste.Groups;
			return true;
		}

		private bool MakinalarGetAllWithoutMaliyet()
		{
			// Machines come without their costs here. AfterExpand fetches the costs of one group
			// at a time.
			var liste = WebService.RequestGetAll<Makina.Liste>("MakinalarGetAllWithoutMaliyet", MenuSayfasi.kullanici.SirketId, this);
			if (liste == null) return false;
			ListMakina = liste.Makinalar;
			return true;
		}

		/// <summary>
		/// Rebuilds the whole tree from ListMakinaGroup and ListMakina. Every machine's GroupId
		/// must match a group, because Single throws otherwise.
		/// </summary>
		public void ShowMakinalar()
		{
			// TreeView
			treeViewMakinalar.Nodes.Clear();

			// Machines with GroupId 0 need a group node, so one is added when the server sent
			// none. Example: with three groups it gets Order 4; with none it gets Order 1.
			if (!ListMakinaGroup.Exists(g => g.Id == 0))
			{
				if (ListMakinaGroup.Count == 0)
				{
					ListMakinaGroup.Add(new MakinaGroup { Id = 0, Name = "Tüm Makinalar", Order = 1 });
				}
				else
				{
					ListMakinaGroup.Add(new MakinaGroup { Id = 0, Name = "Diğer Makinalar", Order = ListMakinaGroup.Count + 1 });
				}
			}

			// Group text is "Order - Name (count)". The count starts at 0 and is rewritten by
			// UpdateNodeNumbers as machines are added, which relies on the " (" before it.
			treeViewMakinalar.Nodes.AddRange(ListMakinaGroup.Select(g => new TreeNode($"{g.Order} - {g.Name} (0)") { Name = g.Id.ToString(), ForeColor = Color.OrangeRed }).ToArray());

			// Machines go in by ascending Order, so most inserts in TreeViewAddMakina land at or
			// near the end of their group.
			foreach (var makina in ListMakina.OrderBy(m => m.Order))
			{
				var group = ListMakinaGroup.Single(g => g.Id == makina.GroupId);
				TreeViewAddMakina(makina, group.Id.ToString());
			}
		}

		/// <summary>
		/// ListMakina içindeki belli bir makinayı yukarıdaki ShowMakinalar yapmadan ekler.
		/// </summary>
		public void TreeViewAddMakina(Makina makina)
		{
			int makinaCount = treeViewMakinalar.GetNodeCount(false) + 1;
			treeViewMakinalar.Nodes.Add(makina.Id.ToString(), makinaCount.ToString() + "- " + makina.Adi.ToUpper());

			TreeNode nodeMakina = treeViewMakinalar.Nodes[makina.Id.ToString()];
			foreach (var m in makina.Maliyetler)
			{
				if (m.Turu.Key == Makina.Maliyet.Tur.Keys.Malzeme)
				{
					nodeMakina.Nodes.Add(m.Id.ToString(), m.Adi);
				}
			}
		}

		/// <summary>
		/// Builds a machine node keyed by its Id, adds a child keyed by cost Id for each cost whose
		/// Turu key is Malzeme, and places the node by Order within the group node found by
		/// parentNodeKey.
		/// </summary>
		public void TreeViewAddMakina(Makina makina, string parentNodeKey)
		{
			TreeNode parentNode = treeViewMakinalar.Nodes[parentNodeKey];
			TreeNode node = new TreeNode(makina.Adi.ToUpper());
			node.Name = makina.Id.ToString();

			foreach (var m in makina.Maliyetler)
			{
				if (m.Turu.Key == Makina.Maliyet.Tur.Keys.Malzeme)
				{
					node.Nodes.Add(m.Id.ToString(), m.Adi);
				}
			}

			if (makina.Order == 0)
			{
				parentNode.Nodes.Add(node);
			}
			else
			{
				// Order is 1-based and is clamped to the current count. Example: Order 5 into a
				// group holding 2 nodes goes to index 2, the end; Order 0 always appends.
				parentNode.Nodes.Insert(Math.Min(makina.Order - 1, parentNode.Nodes.Count), node);
			}
			// The group's count suffix is refreshed after every insert.
			UpdateNodeNumbers(parentNode);
		}

		/// <summary>
		/// Sets up dgvDepo, the grid from which material rows are added to the current cost.
		/// </summary>
		private void Set_dgvDepo()
		{
			dgvDepo.Visible = false;
			dgvDepo.ReadOnly = false;
			dgvDepo.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;

			// Events
			dgvDepo.ColumnHeaderMouseClick += (s, e) =>
			{
				ControlEvents.DgvSort<Malzeme>(dgvDepo, e.ColumnIndex);
			};
			dgvDepo.VisibleChanged += (s, e) =>
			{
				// The search label, the search box and the add button appear and disappear
				// together with the grid.
				lblAra.Visible = dgvDepo.Visible;
				txtBoxAra.Visible = dgvDepo.Visible;
				btnMalzemeEkle.Visible = dgvDepo.Visible;
			};
			dgvDepo.CellValueChanged += (s, e) =>
			{
				var colMiktar = dgvDepo.Columns["EklenecekMiktar"];
				// Only edits in the unbound EklenecekMiktar column count. That column does not
				// exist until DepodanMalzemeEkle adds it, hence the null check.
				if (colMiktar != null && dgvDepo.CurrentCell.ColumnIndex == colMiktar.Index)
				{
					if (dgvDepo.CurrentCell.Value == null)
					{
						dgvDepo.CurrentRow.DefaultCellStyle.BackColor = dgvDepo.DefaultCellStyle.BackColor;
					}
					else if (!Utilities.StringHelper.IsNumeric(dgvDepo.CurrentCell.Value.ToString()))
					{
						// Text that StringHelper.IsNumeric rejects is cleared. Setting null raises
						// this event again, which then takes the first branch and restores the row
						// colour.
						dgvDepo.CurrentCell.Value = null;
					}
					else
					{
						// A coloured row marks a quantity that btnMalzemeEkle_Click will pick up.
						dgvDepo.CurrentRow.DefaultCellStyle.BackColor = Color.YellowGreen;
					}
				}
			};
			dgvDepo.SelectionChanged += (s, e) =>
			{
				// selectedMakina and selectedMaliyet are read below. The grid is shown only from
				// the level 2 context menu, where both are set.
				if (!dgvDepo.Visible) return;
				int index = dgvDepo.CurrentCell.RowIndex;
				var malzeme = (Malzeme)dgvDepo.Rows[index].DataBoundItem;

				// Selecting a dgvDepo row highlights the cached row with the same MalzemeId in the
				// current machine and cost, or clears the highlight if there is none.
				// SingleOrDefault throws if two rows share that MalzemeId.
				var makinaMalzeme = ListMalzeme.SingleOrDefault(x => x.MalzemeId == malzeme.Id && x.MakinaId == selectedMakina.Id && x.MaliyetId == selectedMaliyet.Id);
				if (makinaMalzeme != null)
				{
					if (listViewMalzemeler.SelectedItems.Count > 0) listViewMalzemeler.SelectedItems[0].Selected = false;
					listViewMalzemeler.Items[makinaMalzeme.Id.ToString()].Selected = true;
					listViewMalzemeler.Items[makinaMalzeme.Id.ToString()].EnsureVisible();
				}
				else
				{
					if (listViewMalzemeler.SelectedItems.Count > 0) listViewMalzemeler.SelectedItems[0].Selected = false;
				}
			};
		}

		/// <summary>
		/// Switches the right-hand side to the selected level. A group node shows nothing new; a
		/// machine node shows its cost breakdown, properties panel and properties grid; a cost node
		/// shows its material rows.
		/// </summary>
		private void treeViewMakinalar_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// dgvDepo belongs to one cost, so any new selection hides it. The sorter is dropped so
			// that rows added below keep their insertion order.
			dgvDepo.Visible = false;
			listViewMalzemeler.ListViewItemSorter = null;


			TreeNode selectedNode = treeViewMakinalar.SelectedNode;
			// lastNode is left unchanged here, so the next machine or cost selection is compared
			// with the node before the group.
			if (selectedNode.Level == 0)
			{
				return;
			}
			else if (selectedNode.Level == 1) // Makina
			{
				selectedMakina = ListMakina.Single(m => m.Id == Convert.ToInt32(treeViewMakinalar.SelectedNode.Name));
				selectedMaliyet = null;

				// The columns are rebuilt when nothing was shown before or when the previous node
				// was a cost. Coming from another machine, only the texts are rewritten, in the
				// else branch.
				if (lastNode == null || lastNode.Level == 2)
				{
					// The size is reset before GenislikFarki is added below, so repeated layout
					// switches do not keep widening the list.
					listViewMalzemeler.Size = new Size(400, 400);
					listViewMalzemeler.Sortable = false;
					listViewMalzemeler.Columns.Clear();
					listViewMalzemeler.Columns.Add("Gider Adı", 200);
					listViewMalzemeler.Columns.Add("Miktarı", 70, HorizontalAlignment.Center);
					listViewMalzemeler.Columns.Add("Tutarı       ", 110, HorizontalAlignment.Right);
					listViewMalzemeler.Groups.Clear();
					listViewMalzemeler.Items.Clear();
					listViewMalzemeler.ContextMenuStrip = null;
					// Current expenses are fetched the first time a machine is shown and then
					// reused for the life of the form. A failed fetch (the user is told) shows no
					// breakdown; the hidden list and the unchanged lastNode make the next selection
					// start over.
					if (GuncelGiderler == null)
					{
						GuncelGiderler = GetGuncelGiderler();
						if (GuncelGiderler == null)
						{
							listViewMalzemeler.Visible = false;
							return;
						}
					}
					// Tutari of GenelUretimGiderleri and GenelYonetimGiderleri costs must be
					// refreshed from GuncelGiderler before GetMaliyetTutari reads it.
					MakinaGenelUretimVeYonetimGiderleriHesapla(selectedMakina);
					foreach (var maliyet in selectedMakina.Maliyetler)
					{
						if (!listViewMalzemeler.Groups.Contains(new ListViewGroup(maliyet.Turu.Value, maliyet.Turu.Value)))
						{
							listViewMalzemeler.Groups.Add(new ListViewGroup(maliyet.Turu.Value, maliyet.Turu.Value));
							listViewMalzemeler.Groups[maliyet.Turu.Value].HeaderAlignment = HorizontalAlignment.Center;
						}
						// GetMaliyetTutari may write into Miktari of an Iscilik cost, so it runs
						// before Miktari is put into the row.
						var maliyetTutari = GetMaliyetTutari(selectedMakina, maliyet, GuncelGiderler);

						// Items are keyed by cost Id. The else branch and
						// ListViewMalzemeler_DoubleClick find them by that key.
						listViewMalzemeler.Items.Add(maliyet.Id.ToString(), maliyet.Adi, "");
						listViewMalzemeler.Items[maliyet.Id.ToString()].SubItems.Add(Math.Round(maliyet.Miktari, 2).ToString());
						listViewMalzemeler.Items[maliyet.Id.ToString()].SubItems.Add(maliyetTutari.ParaDuzenle() + " TL");

						listViewMalzemeler.Items[maliyet.Id.ToString()].Group = listViewMalzemeler.Groups[maliyet.Turu.Value];
					}
					lblToplamTutar.ColumnTutarIndex = 2;
					lblToplamTutar.OrtalamaGoster = false;
					if (GenislikFarki > 0)
					{
						listViewMalzemeler.Width += GenislikFarki;

						// Example with GenislikFarki 179: the list widens by 179 and its three
						// columns by 71, 35 and 71 after truncation.
						listViewMalzemeler.Columns[0].Width += (int)(GenislikFarki * 0.4);
						listViewMalzemeler.Columns[1].Width += (int)(GenislikFarki * 0.2);
						listViewMalzemeler.Columns[2].Width += (int)(GenislikFarki * 0.4);
					}

					// Excel butonu kaldırılacak
					if (lastNode != null)
					{
						// Removes the control keyed btn_ plus the list's Name, left over from the
						// material layout. A new Excel button is made further down.
						this.Controls.RemoveAt(this.Controls.IndexOfKey("btn_" + listViewMalzemeler.Name));
					}
				}
				else
				{
					// The layout is the same as before, so rows are matched by cost Id and only
					// the quantity and amount texts are replaced.
					MakinaGenelUretimVeYonetimGiderleriHesapla(selectedMakina);
					foreach (var maliyet in selectedMakina.Maliyetler)
					{
						var maliyetTutari = GetMaliyetTutari(selectedMakina, maliyet, GuncelGiderler);
						listViewMalzemeler.Items[maliyet.Id.ToString()].SubItems[1].Text = Math.Round(maliyet.Miktari, 2).ToString();
						listViewMalzemeler.Items[maliyet.Id.ToString()].SubItems[2].Text = maliyetTutari.ParaDuzenle() + " TL";
					}
				}
				lblMalzemelerBaslik.Text = selectedMakina.Adi;
				// The total label is recomputed from the rows just written.
				listViewMalzemeler.ToplamTutarHesapla();
				listViewMalzemeler.Visible = true;
				lblToplamTutar.Visible = true;
				ExcelHelper.ExcelButonOlustur(listViewMalzemeler, 2, selectedMakina.Adi + " Maliyetleri", Pozisyon.SolAlt);


				// Makina Properties Panel
				panelMakinaProperties.Location = new Point(listViewMalzemeler.Left, listViewMalzemeler.Bottom + 50);
				// The properties panel sits 50 px below the list, at the list's width.
				panelMakinaProperties.Size = new Size(listViewMalzemeler.Width, 150);
				lblAdedi.Text = selectedMakina.Adedi.ToString() + " adet";
				lblislemeZamani.Text = selectedMakina.IslemeZamani.ToString() + " saat";
				richTextBoxAciklama.Text = selectedMakina.Aciklamasi;
				panelMakinaProperties.Visible = true;

				dgvMakinaOzellikleri.Rows.Clear();
				if (selectedMakina.Ozellikler != null && selectedMakina.Ozellikler.Count > 0)
				{
					foreach (var ozellik in selectedMakina.Ozellikler)
					{
						dgvMakinaOzellikleri.Rows.Add(ozellik.Baslik, ozellik.Deger);
					}
					// The grid fills from 20 px right of the list to 10 px inside the form's right
					// edge, and down to the tree's bottom. Its two columns share the width less 46
					// px at 60 and 40 percent.
					dgvMakinaOzellikleri.Location = new Point(listViewMalzemeler.Right + 20, listViewMalzemeler.Top);
					dgvMakinaOzellikleri.Size = new Size(this.Right - dgvMakinaOzellikleri.Left - 10, treeViewMakinalar.Bottom - dgvMakinaOzellikleri.Top);
					dgvMakinaOzellikleri.Columns["Baslik"].Width = (int)((dgvMakinaOzellikleri.Width - 46) * 0.6);
					dgvMakinaOzellikleri.Columns["Deger"].Width = (int)((dgvMakinaOzellikleri.Width - 46) * 0.4);
					var lblDGVBaslik = new LabelDGVBaslik(dgvMakinaOzellikleri, "Makina Özellikleri", Color.Navy, 16);
					ExcelHelper.ExcelButonOlustur(dgvMakinaOzellikleri, -1, "Makina Özellikleri", Pozisyon.SolUst);
					dgvMakinaOzellikleri.Visible = true;
				}
				else
				{
					dgvMakinaOzellikleri.Visible = false;
				}
			}
			else if (selectedNode.Level == 2) // Maliyet
			{
				// The machine-only panel and grid are hidden, and the rows are cleared before the
				// cost's rows are added.
				panelMakinaProperties.Visible = false;
				dgvMakinaOzellikleri.Visible = false;
				listViewMalzemeler.Items.Clear();
				selectedMakina = ListMakina.Single(m => m.Id == Convert.ToInt32(treeViewMakinalar.SelectedNode.Parent.Name));
				// The cost is found by its name, not by the node's Id key. Single throws if two
				// costs of the machine share a name.
				selectedMaliyet = selectedMakina.Maliyetler.Single(mm => mm.Adi == treeViewMakinalar.SelectedNode.Text);

				// A hidden list, left after a failed expense fetch, also forces the columns to be
				// rebuilt.
				if (lastNode == null || lastNode.Level == 1 || !listViewMalzemeler.Visible)
				{
					// The list runs down to 25 px above the tree's bottom.
					listViewMalzemeler.Size = new Size(540, treeViewMakinalar.Height - 25);
					listViewMalzemeler.Columns.Clear();
					listViewMalzemeler.Columns.Add("S.N.", 40, HorizontalAlignment.Right);
					listViewMalzemeler.Columns.Add("Malzeme Adı", 175);
					listViewMalzemeler.Columns.Add("Miktarı", 55, HorizontalAlignment.Right);
					listViewMalzemeler.Columns.Add("Birimi", 45, HorizontalAlignment.Left);
					listViewMalzemeler.Columns.Add("Birim Fiyatı   ", 95, HorizontalAlignment.Right);
					listViewMalzemeler.Columns.Add("Toplam Tutarı  ", 105, HorizontalAlignment.Right);
					listViewMalzemeler.Groups.Clear();
					lblToplamTutar.ColumnTutarIndex = 5;
					lblToplamTutar.OrtalamaGoster = true;

					listViewMalzemeler.ContextMenuStrip = SagMenuMalzeme;

					if (GenislikFarki > 0)
					{
						listViewMalzemeler.Width += GenislikFarki;

						// Example with GenislikFarki 179: columns 1 to 5 widen by 71, 17, 17, 35
						// and 35.
						listViewMalzemeler.Columns[1].Width += (int)(GenislikFarki * 0.4);
						listViewMalzemeler.Columns[2].Width += (int)(GenislikFarki * 0.1);
						listViewMalzemeler.Columns[3].Width += (int)(GenislikFarki * 0.1);
						listViewMalzemeler.Columns[4].Width += (int)(GenislikFarki * 0.2);
						listViewMalzemeler.Columns[5].Width += (int)(GenislikFarki * 0.2);
					}

					listViewMalzemeler.Sortable = true;

					if (lastNode != null && lastNode.Level == 1)
					{
						this.Controls.RemoveAt(this.Controls.IndexOfKey("btn_" + listViewMalzemeler.Name));
					}
				}

				List<Makina.Malzeme> malzemeler;
				// The first visit to a cost fetches its rows. RemoveAll drops any earlier cached
				// rows for the same machine and cost, so a repeated fetch does not double them. A
				// failed fetch leaves malzemeler null, the list empty and the cost unrecorded, so
				// the next visit tries again.
				if (!SelectedMaliyets.Contains(selectedMaliyet))
				{
					malzemeler = MakinaMalzemeleriGet(selectedMakina.Id, selectedMaliyet.Id);
					if (malzemeler != null)
					{
						listViewMalzemeler.Cursor = Cursors.AppStarting;
						ListMalzeme.RemoveAll(mmm => mmm.MakinaId == selectedMakina.Id && mmm.MaliyetId == selectedMaliyet.Id);
						ListMalzeme.AddRange(malzemeler);
						SelectedMaliyets.Add(selectedMaliyet);
						listViewMalzemeler.Cursor = Cursors.Default;
					}
				}
				else
				{
					malzemeler = ListMalzeme.Where(mmm => mmm.MakinaId == selectedMakina.Id && mmm.MaliyetId == selectedMaliyet.Id).ToList();
				}
				// A null list adds nothing, so only the cleared rows remain.
				ListViewAddMalzemeList(malzemeler);
				listViewMalzemeler.MultiSelect = true;
				listViewMalzemeler.Visible = true;

				lblMalzemelerBaslik.Text = selectedMakina.Adi + " - " + selectedMaliyet.Adi;
				ExcelHelper.ExcelButonOlustur(listViewMalzemeler, 5, selectedMakina.Adi + " - " + selectedMaliyet.Adi + " Malzemeleri", Pozisyon.SolAlt);
			}
			// lastNode is recorded only on paths that reach this line; the early returns keep the
			// previous node.
			lastNode = selectedNode;
		}

		/// <summary>
		/// Fetches the costs of a group's machines the first time the group is expanded.
		/// group.Displayed stops later expansions from fetching again; it stays false after a
		/// failure, so the next expansion retries.
		/// </summary>
		private async void treeViewMakinalar_AfterExpand(object sender, TreeViewEventArgs e)
		{
			if (e.Node.Level > 0)
			{
				return;
			}
			int groupId = Convert.ToInt32(e.Node.Name);
			// Master olan false gözükecek. Çünkü grupu expand ettiğimizde maliyetleri değil ID'sini çekiyor.
			var group = ListMakinaGroup.Single(g => g.Id == groupId);

			if (group.Displayed)
			{
				return;
			}
			treeViewMakinalar.Cursor = Cursors.WaitCursor;
			// The request runs on a thread-pool task, and the await resumes on the UI thread,
			// where the cursor and Displayed are set.
			var result = await Task<bool>.Factory.StartNew(() =>
			{
				return DownloadMakinaMaliyetler(e.Node.Name);
			});
			treeViewMakinalar.Cursor = Cursors.Default;
			if (result)
			{
				// Endirme tamam bunu true yap.
				group.Displayed = true;
			}
			else
			{
				// Bir hata ile karşılaştı.
				ControlHelpers.SendNotification(this, "Maliyetler Alınamadı!");
			}
		}

		/// <summary>
		/// Copies six fields from each returned machine onto the ListMakina instance with the same
		/// Id, so selectedMakina and other held references see the costs. Single throws if the
		/// server returns a machine that is not in ListMakina. Returns false only when the request
		/// yields null.
		/// </summary>
		private bool DownloadMakinaMaliyetler(string groupId)
		{
			var nvc = new NameValueCollection();
			nvc["groupId"] = groupId;
			var liste = WebService.RequestGetAll<Makina.Liste>("MakinalarGetAllMaliyet", MenuSayfasi.kullanici.SirketId, this, nvc);
			if (liste == null) return false;
			foreach (var makina in liste.Makinalar)
			{
				Makina makina2 = ListMakina.Single(m => m.Id == makina.Id);

				makina2.Adedi = makina.Adedi;
				makina2.Aciklamasi = makina.Aciklamasi;
				makina2.IslemeZamani = makina.IslemeZamani;
				makina2.Maliyetler = makina.Maliyetler;
				makina2.Medias = makina.Medias;
				makina2.Ozellikler = makina.Ozellikler;
			}
			return true;
		}

		/// <summary>
		/// In the machine layout, double clicking a Malzeme-type cost selects its tree node, which
		/// runs AfterSelect and opens that cost's material rows. Other costs, and the material
		/// layout, ignore the double click.
		/// </summary>
		private void ListViewMalzemeler_DoubleClick(object sender, EventArgs e)
		{
			if (selectedMaliyet != null || listViewMalzemeler.SelectedItems.Count == 0)
			{
				return;
			}

			var item = listViewMalzemeler.SelectedItems[0];
			var maliyet = selectedMakina.Maliyetler.Single(x => x.Id == Convert.ToInt32(item.Name));

			if (maliyet.Turu.Key != Makina.Maliyet.Tur.Keys.Malzeme)
			{
				return;
			}
			// The path uses the keys TreeViewAddMakina gave the nodes: group Id, then machine Id,
			// then cost Id.
			treeViewMakinalar.SelectedNode = treeViewMakinalar.Nodes[selectedMakina.GroupId.ToString()].Nodes[selectedMakina.Id.ToString()].Nodes[maliyet.Id.ToString()];
		}

		/// <summary>
		/// Appends one material row in the six-column cost layout. The S.N. text is the row count
		/// after adding, so numbering continues from the last row.
		/// </summary>
		private void ListViewAddMalzeme(Makina.Malzeme malzeme)
		{
			int count = listViewMalzemeler.Items.Count;
			count++;

			ListViewItem item = new ListViewItem(count.ToString(), 0);
			item.Name = malzeme.Id.ToString();
			item.SubItems.Add(malzeme.Adi);
			item.SubItems.Add(malzeme.Miktari.ToString());
			item.SubItems.Add(malzeme.MiktarBirimi);
			item.SubItems.Add(malzeme.BirimFiyati.ParaDuzenle() + " TL");
			item.SubItems.Add(malzeme.ToplamTutari.ParaDuzenle() + " TL");

			listViewMalzemeler.Items.Add(item);
		}

		/// <summary>
		/// Appends rows for the given materials and refreshes the total. A null list adds nothing,
		/// and exceptions are reported instead of being thrown.
		/// </summary>
		private void ListViewAddMalzemeList(List<Makina.Malzeme> malzemeler)
		{
			try
			{
				if (malzemeler == null)
				{
					return;
				}
				// A sorter left from a column click (after AfterSelect cleared it) would move each
				// new item from the end, so it goes here too.
				listViewMalzemeler.ListViewItemSorter = null;
				// S.N. numbering continues from the rows already present. Example: with 3 rows,
				// two new ones get 4 and 5.
				int count = listViewMalzemeler.Items.Count;
				foreach (var item in malzemeler)
				{
					count++;
					// The new item is always last, because the sorter was cleared above, so index
					// count - 1 addresses it.
					listViewMalzemeler.Items.Add(item.Id.ToString(), count.ToString(), 0);
					listViewMalzemeler.Items[count - 1].SubItems.Add(item.Adi);
					listViewMalzemeler.Items[count - 1].SubItems.Add(item.Miktari.ToString());
					listViewMalzemeler.Items[count - 1].SubItems.Add(item.MiktarBirimi);
					listViewMalzemeler.Items[count - 1].SubItems.Add(item.BirimFiyati.ParaDuzenle() + " TL");
					listViewMalzemeler.Items[count - 1].SubItems.Add(item.ToplamTutari.ParaDuzenle() + " TL");
				}
				listViewMalzemeler.ToplamTutarHesapla();
			}
			catch (System.Net.WebException wex)
			{
				OtherHelpers.SendErrorReport("ListViewAddMalzemeList WebEx", wex.ToString(), this);

				this.Cursor = Cursors.Default;
				MessageBox.Show("İnternete Bağlanılamadı!");
			}
			catch (Exception ex)
			{
				OtherHelpers.SendErrorReport("ListViewAddMalzemeList", ex.ToString(), this);

				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Rewrites the quantity (column 2) and total (column 5) of the row keyed by the material's
		/// Id, taking the total as Miktari times BirimFiyati. Example: 8 at 12.5 gives 100 before
		/// ParaDuzenle formats it.
		/// </summary>
		public void ListViewUpdateMalzeme(Makina.Malzeme malzeme)
		{
			listViewMalzemeler.Items[malzeme.Id.ToString()].SubItems[2].Text = malzeme.Miktari.ToString();
			listViewMalzemeler.Items[malzeme.Id.ToString()].SubItems[5].Text = (malzeme.Miktari * malzeme.BirimFiyati).ParaDuzenle() + " TL";
			listViewMalzemeler.ToplamTutarHesapla();
		}

		/// <summary>
		/// Opens MakinaInsert with 0, the Id of the group that ShowMakinalar makes sure exists.
		/// </summary>
		private void ustMenuMakinaEkle_Click(object sender, EventArgs e)
		{
			MakinaInsert makinaInsert = new MakinaInsert(this, 0);
			makinaInsert.ShowDialog();
		}

		/// <summary>
		/// Works only on machine nodes, and passes the machine and the group list to the editor.
		/// </summary>
		private void OnUpdate(object sender, EventArgs e)
		{
			if (treeViewMakinalar.SelectedNode.Level == 1)
			{
				var makina = ListMakina.Single(m => m.Id == Convert.ToInt32(treeViewMakinalar.SelectedNode.Name));
				MakinaInsert makinaUpdate = new MakinaInsert(this, makina, ListMakinaGroup);
				makinaUpdate.ShowDialog();
			}
		}

		/// <summary>
		/// Brings a machine's node in line with an edited Makina. The node is looked up under
		/// previousGroupId and renamed in upper case; if GroupId changed, it moves to the end of
		/// the new group and both counts are refreshed. The selection is cleared before the move
		/// and set afterwards, so AfterSelect runs for the node in its new place.
		/// </summary>
		public void UpdateMakinaNode(Makina makina, int previousGroupId)
		{
			TreeNode groupNode = treeViewMakinalar.Nodes[previousGroupId.ToString()];
			TreeNode makinaNode = groupNode.Nodes[makina.Id.ToString()];

			if (makinaNode.Text != makina.Adi.ToUpper())
				makinaNode.Text = makina.Adi.ToUpper();

			if (makina.GroupId != previousGroupId)
			{
				TreeNode targetGroupNode = treeViewMakinalar.Nodes[makina.GroupId.ToString()];
				treeViewMakinalar.SelectedNode = null;
				makinaNode.Remove();
				targetGroupNode.Nodes.Add(makinaNode);

				UpdateNodeNumbers(targetGroupNode);
				UpdateNodeNumbers(groupNode);
				treeViewMakinalar.SelectedNode = makinaNode;
			}
		}

		/// <summary>
		/// Deletes the selected machine after a confirmation whose default button is No. The server
		/// is asked first, and ListMakina and the tree change only on State 1.
		/// </summary>
		private void OnDelete(object sender, EventArgs e)
		{
			if (sender == null) return;
			if (treeViewMakinalar.SelectedNode.Level == 1)
			{
				var makina = ListMakina.Single(m => m.Id == Convert.ToInt32(treeViewMakinalar.SelectedNode.Name));
				if (MessageBox.Show(makina.Adi + " isimli makinayı silmek istediğinizden emin misiniz?",
					"Makina Siliniyor", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					this.Cursor = Cursors.AppStarting;
					using (WebClient wc = new WebClient())
					{
						try
						{
							var nvc = new NameValueCollection();
							nvc["request"] = "MakinaDelete";
							nvc["sirketId"] = MenuSayfasi.kullanici.SirketId.ToString();
							nvc["id"] = makina.Id.ToString();
							nvc["keyword"] = Program.Keyword;

							var response = WebService.GetResponse(nvc, this);
							if (response.State == 1)
							{
								ControlHelpers.SendNotification(this, "Silindi");
								ListMakina.Remove(makina);
								treeViewMakinalar.SelectedNode = null;

								// The group node is found by the machine's GroupId, so GroupId
								// must match the group the node sits under.
								TreeNode groupNode = treeViewMakinalar.Nodes[makina.GroupId.ToString()];
								groupNode.Nodes[makina.Id.ToString()].Remove();

								UpdateNodeNumbers(groupNode);

								this.Cursor = Cursors.Default;

							}
							else if (response.State == 0)
							{
								this.Cursor = Cursors.Default;
								MessageBox.Show("Makina Silinemedi", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
							else
							{
								this.Cursor = Cursors.Default;
								// Any State other than 0 or 1 shows the raw response text.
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
			}
		}

		/// <summary>
		/// A group node's Name holds the group Id, which is matched here as a string.
		/// </summary>
		private void SagMenuRename_Click(object sender, EventArgs e)
		{
			var group = ListMakinaGroup.Single(g => g.Id.ToString() == treeViewMakinalar.SelectedNode.Name);
			MakinaGroups makinaRename = new MakinaGroups(this, group);
			makinaRename.ShowDialog();
		}

		/// <summary>
		/// The new machine is placed in the group whose node was right-clicked.
		/// </summary>
		private void SagMenuAddMakina_Click(object sender, EventArgs e)
		{
			int groupId = Convert.ToInt32(treeViewMakinalar.SelectedNode.Name);
			MakinaInsert makinaInsert = new MakinaInsert(this, groupId);
			makinaInsert.ShowDialog();
		}

		/// <summary>
		/// Shows dgvDepo beside the material list. The first successful call also adds and places
		/// the grid, fetches the items and sets up the columns; later calls only show it.
		/// </summary>
		private void DepodanMalzemeEkle()
		{
			if (listDepo == null)
			{
				this.Cursor = Cursors.AppStarting;
				this.Controls.Add(dgvDepo);
				dgvDepo.Location = new Point(listViewMalzemeler.Right + 10, listViewMalzemeler.Top);
				// The grid starts at the list's top and leaves room for the add button, which ends
				// 10 px above the tree's bottom.
				dgvDepo.Size = new Size(480, treeViewMakinalar.Bottom - dgvDepo.Top - btnMalzemeEkle.Height - 10);
				btnMalzemeEkle.Width = dgvDepo.Width;
				btnMalzemeEkle.Location = new Point(dgvDepo.Left, dgvDepo.Bottom + 10);
				lblAra.Location = new Point(dgvDepo.Left, dgvDepo.Top - 25);
				txtBoxAra.Location = new Point(lblAra.Right + 5, dgvDepo.Top - 30);
				txtBoxAra.TextChanged += txtBoxAra_TextChanged;

				ToolTipExcelButton toolTipAra = new ToolTipExcelButton { ToolTipTitle = "Malzeme Ara" };
				toolTipAra.SetToolTip(txtBoxAra, "Aramak istediğiniz malzeme adını yazınız.");

				var depoGetAll = WebService.RequestGetAll<Malzeme.Liste>("DepoGetAll", MenuSayfasi.kullanici.SirketId, null);
				if (depoGetAll == null)
				{
					// The cursor comes back, and the search is unsubscribed: the next call
					// subscribes it again.
					txtBoxAra.TextChanged -= txtBoxAra_TextChanged;
					this.Cursor = Cursors.Default;
					return;
				}
				// A BindingList wraps the fetched list, and the columns below come from Malzeme's
				// properties by name.
				listDepo = new BindingList<Malzeme>(depoGetAll.Malzemeler);

				dgvDepo.DataSource = listDepo;
				dgvDepo.Columns["Id"].HeaderText = "Stok Kodu";
				dgvDepo.Columns["Id"].Width = 50;
				dgvDepo.Columns["Id"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
				dgvDepo.Columns["Adi"].HeaderText = "Malzeme Adı";
				dgvDepo.Columns["Adi"].Width = 240;
				dgvDepo.Columns["Miktari"].Visible = false;
				dgvDepo.Columns["MiktarBirimi"].Visible = false;
				dgvDepo.Columns["BirimFiyati"].HeaderText = "Birim Fiyatı";
				dgvDepo.Columns["BirimFiyati"].Width = 90;
				dgvDepo.Columns["BirimFiyati"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
				dgvDepo.Columns["BirimFiyati"].DefaultCellStyle.Format = "0.00 TL";
				dgvDepo.Columns["ToplamTutari"].Visible = false;
				// An unbound input column is added after binding; btnMalzemeEkle_Click reads it
				// row by row.
				dgvDepo.Columns.Add("EklenecekMiktar", "Eklenecek Miktar");
				var colEklenecekMiktar = dgvDepo.Columns["EklenecekMiktar"];
				colEklenecekMiktar.Width = 80;
				colEklenecekMiktar.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

				if (GenislikFarki > 0)
				{
					dgvDepo.Width += GenislikFarki;

					// Example with GenislikFarki 179: Adi widens by 143, and BirimFiyati and
					// EklenecekMiktar by 17 each.
					dgvDepo.Columns["Adi"].Width += (int)(GenislikFarki * 0.8);
					dgvDepo.Columns["BirimFiyati"].Width += (int)(GenislikFarki * 0.1);
					dgvDepo.Columns["EklenecekMiktar"].Width += (int)(GenislikFarki * 0.1);
				}
				this.Cursor = Cursors.Default;
			}
			dgvDepo.Visible = true;
		}

		/// <summary>
		/// Filters dgvDepo rows by a case-insensitive substring match on Adi. An empty box shows
		/// every row, and any exception is shown in a message box.
		/// </summary>
		private void txtBoxAra_TextChanged(object sender, EventArgs e)
		{
			try
			{
				int rowCount = dgvDepo.RowCount;
				if (txtBoxAra.Text == "")
				{
					for (int i = 0; i < rowCount; i++)
					{
						dgvDepo.Rows[i].Visible = true;
					}
				}
				else
				{
					CurrencyManager currencyManager1 = (CurrencyManager)this.BindingContext[dgvDepo.DataSource];
					// A bound row at the currency manager's position cannot be made invisible, so
					// binding is suspended while rows are hidden and resumed afterwards.
					currencyManager1.SuspendBinding();
					for (int i = 0; i < rowCount; i++)
					{
						if (dgvDepo["Adi", i].Value.ToString().ToLower().Contains(txtBoxAra.Text.ToLower()))
						{
							dgvDepo.Rows[i].Visible = true;
						}
						else
						{
							dgvDepo.Rows[i].Visible = false;
						}
					}
					currencyManager1.ResumeBinding();
				}

			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// Sends every dgvDepo row that has a quantity to the current machine and cost, then
		/// applies the server's result row by row and shows a summary.
		/// </summary>
		private void btnMalzemeEkle_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Seçtiğiniz Malzemeleri " + selectedMaliyet.Adi + "ne Eklemek İstediğinize Emin Misiniz?",
				"Malzemeler Ekleniyor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				this.Cursor = Cursors.AppStarting;
				try
				{
					string sonuc = "";
					var colMiktar = dgvDepo.Columns["EklenecekMiktar"];

					var malzemeList = new List<DataGridViewRow>();
					var malzemeListMakinaMalzeme = new List<Makina.Malzeme>();


					// Rows hidden by the search are read too, so quantities typed before filtering
					// still count.
					for (int i = 0; i < dgvDepo.RowCount; i++)
					{
						if (dgvDepo[colMiktar.Index, i].Value != null && dgvDepo[colMiktar.Index, i].Value.ToString() != "")
						{
							var dgvDepoRow = dgvDepo.Rows[i];
							var depoMalzeme = (Malzeme)dgvDepoRow.DataBoundItem;
							double miktar = Convert.ToDouble(dgvDepoRow.Cells[colMiktar.Name].Value);

							// Each new row copies the name, unit price and unit from the grid's
							// item and takes the typed quantity. Its Id is set later from the
							// response.
							var malzemeMakina = new Makina.Malzeme()
							{
								Adi = depoMalzeme.Adi,
								BirimFiyati = depoMalzeme.BirimFiyati,
								MiktarBirimi = depoMalzeme.MiktarBirimi,
								Miktari = miktar,
								MakinaId = selectedMakina.Id,
								MaliyetId = selectedMaliyet.Id,
								MalzemeId = depoMalzeme.Id,
							};

							malzemeList.Add(dgvDepoRow);
							malzemeListMakinaMalzeme.Add(malzemeMakina);
						}
					}
					if (malzemeListMakinaMalzeme.Count == 0)
					{
						MessageBox.Show("Malzeme Seçmediniz!", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}

					using (WebClient wc = new WebClient())
					{
						var nvc = new NameValueCollection
						{
							["request"] = "makinaMalzemeInsertList",
							["sirketId"] = MenuSayfasi.kullanici.SirketId.ToString(),
							["jsonString"] = malzemeListMakinaMalzeme.SerializeObject(),
							["makinaId"] = selectedMakina.Id.ToString(),
							["maliyetId"] = selectedMaliyet.Id.ToString(),
							["keyword"] = Program.Keyword
						};

						var response = WebService.GetResponse(nvc, this);
						if (response.State == 1)
						{
							// The response carries one Id per sent row, in the order sent. An Id
							// of 0 means that row failed. An Id that is already cached means the
							// server added to an existing row, so the quantity is added locally
							// too. Example: 5 cached plus 3 sent gives 8.
							var ids = response.Message.DeserializeObject<List<int>>();
							for (int i = 0; i < ids.Count; i++)
							{
								malzemeListMakinaMalzeme[i].Id = ids[i];
								var mmm = ListMalzeme.SingleOrDefault(x => x.Id == ids[i]);
								if (ids[i] == 0)
								{
									sonuc = sonuc + malzemeListMakinaMalzeme[i].Adi + " BAŞARISIZ!!!\n";
								}
								else if (mmm == null)
								{
									ListMalzeme.Add(malzemeListMakinaMalzeme[i]);
									ListViewAddMalzeme(malzemeListMakinaMalzeme[i]);
									sonuc = sonuc + malzemeListMakinaMalzeme[i].Adi + " Başarıyla Eklendi.\n";
								}
								else
								{
									mmm.Miktari = mmm.Miktari + malzemeListMakinaMalzeme[i].Miktari;
									ListViewUpdateMalzeme(mmm);
									sonuc = sonuc + malzemeListMakinaMalzeme[i].Adi + " Başarıyla Üstüne Eklendi.\n";
								}
							}
							listViewMalzemeler.ToplamTutarHesapla();
							// The cost's Tutari is recomputed from the cache after the rows
							// change.
							MalzemeMaliyetiTutariUpdate(selectedMakina.Id, selectedMaliyet);
							dgvDepo.Visible = false;
							txtBoxAra.Clear();
							// Inputs are emptied and colours reset only after success, so a failed
							// send keeps the typed quantities.
							foreach (var row in malzemeList)
							{
								row.Cells[colMiktar.Index].Value = string.Empty;
								row.DefaultCellStyle.BackColor = dgvDepo.DefaultCellStyle.BackColor;
							}
							this.Cursor = Cursors.Default;
							MessageBox.Show(sonuc, "Malzeme Ekleme Sonucu", MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
						else if (response.State == 0)
						{
							this.Cursor = Cursors.Default;
							MessageBox.Show("Malzemeler Eklenemedi!", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						else
						{
							this.Cursor = Cursors.Default;
							MessageBox.Show(response.ResponseString, "Tanımlanamayan Response");
						}
					}
				}
				catch (Exception ex)
				{
					ControlHelpers.SendNotification(this, "Eklenemedi!");
					OtherHelpers.SendErrorReport("btnMalzemeEkle_Click", ex.ToString(), this);
				}
			}
		}

		/// <summary>
		/// Select all is always enabled; edit, delete and copy need a selection, and paste needs
		/// copied rows.
		/// </summary>
		private void SagMenuMalzeme_Opening(object sender, CancelEventArgs e)
		{
			bool selectedVar = listViewMalzemeler.SelectedItems.Count > 0;
			bool copyPasteVar = PanoMalzeme != null && PanoMalzeme.Count > 0;
			sagMenuMalzemeSelectAll.Enabled = true;
			sagMenuMalzemeUpdate.Enabled = selectedVar;
			sagMenuMalzemeDelete.Enabled = selectedVar;
			sagMenuMalzemeCopy.Enabled = selectedVar;
			sagMenuMalzemePaste.Enabled = copyPasteVar;
		}
		private void sagMenuMalzemeSelectAll_Click(object sender, EventArgs e)
		{
			foreach (ListViewItem item in listViewMalzemeler.Items)
			{
				item.Selected = true;
			}
		}

		/// <summary>
		/// Edits the first selected row in a MalzemeUpdate window that is not modal.
		/// </summary>
		private void sagMenuMalzemeUpdate_Click(object sender, EventArgs e)
		{
			if (listViewMalzemeler.SelectedItems.Count == 0)
			{
				return;
			}
			int malzemeId = Convert.ToInt32(listViewMalzemeler.SelectedItems[0].Name);
			var malzemeUpdate = ListMalzeme.Single(m => m.Id == malzemeId);

			MalzemeUpdate malzemeEdit = new MalzemeUpdate(this, malzemeUpdate);
			malzemeEdit.Show();
		}

		/// <summary>
		/// When more than one row is selected, they go in one request with the whole rows
		/// serialized; a single row goes by Id alone. Both paths ask first and change the cache and
		/// the list only on State 1.
		/// </summary>
		private void sagMenuMalzemeDelete_Click(object sender, EventArgs e)
		{
			try
			{
				ListView.SelectedListViewItemCollection list = listViewMalzemeler.SelectedItems;
				if (list.Count > 1)
				{
					List<Makina.Malzeme> silinecekMalzemeler = ListMalzeme.Where(x => list.ContainsKey(x.Id.ToString())).ToList();
					string silinecekMalzemelerString = "";
					foreach (var item in silinecekMalzemeler)
					{
						silinecekMalzemelerString = silinecekMalzemelerString + "\n" + item.Adi;
					}
					if (MessageBox.Show("Bu Malzemeleri Silmek İstediğinize Emin Misiniz?" + silinecekMalzemelerString,
						"Malzemeler Siliniyor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						this.Cursor = Cursors.AppStarting;
						using (WebClient wc = new WebClient())
						{
							var nvc = new NameValueCollection();
							nvc["request"] = "MakinaMalzemeDeleteList";
							nvc["sirketId"] = MenuSayfasi.kullanici.SirketId.ToString();
							nvc["jsonString"] = silinecekMalzemeler.SerializeObject();
							nvc["keyword"] = Program.Keyword;

							var response = WebService.GetResponse(nvc, this);
							if (response.State == 1)
							{
								ControlHelpers.SendNotification(this, "Silindi");
								// After a bulk delete the list is rebuilt from the cache, so S.N.
								// numbers run from 1 again without gaps.
								ListMalzeme.RemoveAll(x => silinecekMalzemeler.Contains(x));

								var lst = ListMalzeme.Where(mmm => mmm.MakinaId == selectedMakina.Id && mmm.MaliyetId == selectedMaliyet.Id).ToList();

								listViewMalzemeler.Items.Clear();
								ListViewAddMalzemeList(lst);
								listViewMalzemeler.ToplamTutarHesapla();
								MalzemeMaliyetiTutariUpdate(selectedMakina.Id, selectedMaliyet);

								this.Cursor = Cursors.Default;

							}
							else if (response.State == 0)
							{
								this.Cursor = Cursors.Default;
								MessageBox.Show("Malzemeler Silinemedi", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
							else
							{
								this.Cursor = Cursors.Default;
								MessageBox.Show(response.ResponseString, "Tanımlanamayan Response");
							}
						}
					}
				}
				else if (list.Count == 1)
				{
					int malzemeId = Convert.ToInt32(listViewMalzemeler.SelectedItems[0].Name);
					var silinecekMalzeme = ListMalzeme.Single(m => m.Id == malzemeId);

					if (MessageBox.Show(silinecekMalzeme.Adi + " Malzemesini Silmek İstediğinize Emin Misiniz?",
						"Malzeme Siliniyor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						this.Cursor = Cursors.AppStarting;
						using (WebClient wc = new WebClient())
						{
							var nvc = new NameValueCollection();
							nvc["request"] = "MakinaMalzemeDelete";
							nvc["sirketId"] = MenuSayfasi.kullanici.SirketId.ToString();
							nvc["id"] = malzemeId.ToString();
							nvc["keyword"] = Program.Keyword;

							var response = WebService.GetResponse(nvc, this);
							if (response.State == 1)
							{
								ControlHelpers.SendNotification(this, "Silindi");
								ListMalzeme.Remove(silinecekMalzeme);
								// The single-row path removes just that item and leaves the other
								// rows' S.N. numbers as they were.
								ListViewItem itemSilinecek = listViewMalzemeler.Items.Find(silinecekMalzeme.Id.ToString(), false)[0];
								listViewMalzemeler.Items.Remove(itemSilinecek);
								listViewMalzemeler.ToplamTutarHesapla();
								// This overload finds the cost through makina.GetMaliyet instead
								// of taking the Maliyet instance.
								MalzemeMaliyetiTutariUpdate(selectedMakina, selectedMaliyet.Id);

								this.Cursor = Cursors.Default;

							}
							else if (response.State == 0)
							{
								this.Cursor = Cursors.Default;
								MessageBox.Show("Malzeme Silinemedi", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
							else
							{
								this.Cursor = Cursors.Default;
								MessageBox.Show(response.ResponseString, "Tanımlanamayan Response");
							}
						}
					}
				}
			}
			catch (WebException wex)
			{
				OtherHelpers.SendErrorReport("sagMenuMalzemeDelete_Click WebEx", wex.ToString(), this);

				this.Cursor = Cursors.Default;
				MessageBox.Show("İnternete Bağlanılamadı!");
			}
			catch (Exception ex)
			{
				OtherHelpers.SendErrorReport("sagMenuMalzemeDelete_Click", ex.ToString(), this);

				this.Cursor = Cursors.Default;
			}
		}

		private void sagMenuMalzemeCopy_Click(object sender, EventArgs e)
		{
			if (listViewMalzemeler.SelectedItems.Count == 0)
			{
				return;
			}
			// Each copy replaces the earlier set. The rows are looked up by the item Names, which
			// hold material row Ids.
			PanoMalzeme = new List<Makina.Malzeme>();
			foreach (ListViewItem item in listViewMalzemeler.SelectedItems)
			{
				var m = ListMalzeme.Single(x => x.Id == Convert.ToInt32(item.Name));
				PanoMalzeme.Add(m);
			}
			ControlHelpers.SendNotification(this, "Kopyalandı");
		}

		/// <summary>
		/// Adds copied rows to the current cost, skipping any whose MalzemeId is already there;
		/// Copy gives each kept row the current machine and cost Ids. Example: copying three rows
		/// into a cost that already holds one of them sends two.
		/// </summary>
		private void sagMenuMalzemePaste_Click(object sender, EventArgs e)
		{
			if (PanoMalzeme == null)
			{
				return;
			}
			this.Cursor = Cursors.AppStarting;

			List<Makina.Malzeme> addList = new List<Makina.Malzeme>();
			foreach (var mm in PanoMalzeme)
			{
				var existsMalzeme = ListMalzeme.Exists(x => x.MalzemeId == mm.MalzemeId && x.MakinaId == selectedMakina.Id && x.MaliyetId == selectedMaliyet.Id);
				if (!existsMalzeme)
				{
					addList.Add(mm.Copy(selectedMakina.Id, selectedMaliyet.Id));
				}
			}

			if (addList.Count == 0)
			{
				this.Cursor = Cursors.Default;
				string malzemeOrMalzemeler = "malzeme";
				if (PanoMalzeme.Count > 1) malzemeOrMalzemeler = "malzemeler";
				// The wording depends on how many rows were copied, not on how many were skipped.
				MessageBox.Show(string.Format("Seçtiğiniz {0} zaten eklenmiş!", malzemeOrMalzemeler), "Dikkat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			using (WebClient wc = new WebClient())
			{
				var nvc = new NameValueCollection
				{
					["request"] = "makinaMalzemeInsertList",
					["sirketId"] = MenuSayfasi.kullanici.SirketId.ToString(),
					["jsonString"] = addList.SerializeObject(),
					["makinaId"] = selectedMakina.Id.ToString(),
					["maliyetId"] = selectedMaliyet.Id.ToString(),
					["keyword"] = Program.Keyword
				};

				var response = WebService.GetResponse(nvc, this);
				if (response.State == 1)
				{
					var ids = response.Message.DeserializeObject<List<int>>();
					// Ids come back in the order sent and are assigned by position before the rows
					// are shown and cached.
					for (int i = 0; i < ids.Count; i++)
					{
						addList[i].Id = ids[i];
					}
					ListViewAddMalzemeList(addList);
					ListMalzeme.AddRange(addList);
					listViewMalzemeler.ToplamTutarHesapla();
					MalzemeMaliyetiTutariUpdate(selectedMakina.Id, selectedMaliyet);
					this.Cursor = Cursors.Default;
				}
				else if (response.State == 0)
				{
					this.Cursor = Cursors.Default;
					MessageBox.Show("Malzemeler Yapıştırılamadı!", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else
				{
					this.Cursor = Cursors.Default;
					MessageBox.Show(response.ResponseString, "Tanımlanamayan Response");
				}
			}
		}

		/// <summary>
		/// Derives the amount shown for one cost of a machine from its Tutari. Example: Sarf
		/// Malzemeler with Tutari 1200 on a machine with Adedi 4 gives 1200 / 12 / 4 = 25;
		/// Amortisman with 1200 gives 100 unless its Turu key is one of the two general kinds.
		/// </summary>
		public static Double GetMaliyetTutari(Makina makina, Makina.Maliyet maliyet, List<Gider> guncelGiderler)
		{
			double adet = makina.Adedi;
			double tutar = maliyet.Tutari;
			if (maliyet.Adi == "Amortisman" || maliyet.Adi == "Sarf Malzemeler")
			{
				tutar /= 12;
			}
			// The Iscilik test runs only when this test fails, which includes every case with
			// Adedi 0 or less.
			if (adet > 0 && (maliyet.Adi == "Sarf Malzemeler" || maliyet.Turu.Key == Makina.Maliyet.Tur.Keys.GenelUretimGiderleri || maliyet.Turu.Key == Makina.Maliyet.Tur.Keys.GenelYonetimGiderleri))
			{
				tutar /= adet;
			}
			else if (maliyet.Turu.Key == Makina.Maliyet.Tur.Keys.Iscilik)
			{
				var saatUcreti = GetIscilikSaatUcreti(guncelGiderler);
				// Miktari is overwritten as a side effect, and the machine layout then shows it in
				// its quantity column. Example: a return of 20 and IslemeZamani 3 give 60.
				maliyet.Miktari = saatUcreti;
				tutar = saatUcreti * makina.IslemeZamani;
			}
			return tutar;
		}

		/// <summary>
		/// Fetches one cost's material rows with a direct form post to Program.JsonUrl. An empty
		/// reply or a WebException shows a message and returns null.
		/// </summary>
		public List<Makina.Malzeme> MakinaMalzemeleriGet(int makinaId, int maliyetId)
		{
			try
			{
				using (WebClient wc = new WebClient())
				{
					NameValueCollection nvc = new NameValueCollection();
					nvc["request"] = "MakinaMalzemeleriGet";
					nvc["sirketId"] = MenuSayfasi.kullanici.SirketId.ToString();
					nvc["makinaId"] = makinaId.ToString();
					nvc["maliyetId"] = maliyetId.ToString();
					nvc["keyword"] = Program.Keyword;

					var responseArray = wc.UploadValues(Program.JsonUrl, nvc);
					string responseString = Encoding.UTF8.GetString(responseArray);
					if (responseString.Length > 0)
					{
						responseString = responseString.KarakterDuzelt();
						// Anything before the first { is dropped, so only the JSON object is
						// parsed.
						responseString = responseString.Substring(responseString.IndexOf("{"));
						var m = responseString.DeserializeObject<Makina.Malzeme.Listem>();

						return m.MakinaMalzemeleri;
					}
					else
					{
						MessageBox.Show("Veriler Çekilemedi!!");
						return null;
					}
				}
			}
			catch (WebException)
			{
				MessageBox.Show("İnternete Bağlanılamadı!");
				return null;
			}
		}

		/// <summary>
		/// Sets the cost's Tutari to the sum of ToplamTutari over cached rows of that machine and
		/// cost; with no rows it becomes 0. Example: rows of 150 and 250 give 400.
		/// </summary>
		public void MalzemeMaliyetiTutariUpdate(int makinaId, Makina.Maliyet maliyet)
		{
			double malzemelerTutari = 0;
			foreach (Makina.Malzeme mmm in ListMalzeme)
			{
				if (mmm.MakinaId == makinaId && mmm.MaliyetId == maliyet.Id)
				{
					malzemelerTutari += mmm.ToplamTutari;
				}
			}
			maliyet.Tutari = malzemelerTutari;
		}
		/// <summary>
		/// Computes the same sum, but finds the cost through makina.GetMaliyet by its Id.
		/// </summary>
		public void MalzemeMaliyetiTutariUpdate(Makina makina, int maliyetId)
		{
			double malzemelerTutari = 0;
			foreach (Makina.Malzeme mmm in ListMalzeme)
			{
				if (mmm.MakinaId == makina.Id && mmm.MaliyetId == maliyetId)
				{
					malzemelerTutari += mmm.ToplamTutari;
				}
			}
			makina.GetMaliyet(maliyetId).Tutari = malzemelerTutari;
		}

		/// <summary>
		/// Replaces Tutari of every GenelUretimGiderleri or GenelYonetimGiderleri cost with the
		/// current expense whose MakinaMaliyeti equals the cost's Adi, or with 0 when none matches.
		/// SingleOrDefault throws if two match. It needs GuncelGiderler loaded, which AfterSelect
		/// makes sure of before calling.
		/// </summary>
		private void MakinaGenelUretimVeYonetimGiderleriHesapla(Makina makina)
		{
			foreach (var maliyet in makina.Maliyetler)
			{
				if (maliyet.Turu.Key == Makina.Maliyet.Tur.Keys.GenelUretimGiderleri || maliyet.Turu.Key == Makina.Maliyet.Tur.Keys.GenelYonetimGiderleri)
				{
					var guncelMaliyet = GuncelGiderler.SingleOrDefault(g => g.MakinaMaliyeti == maliyet.Adi);
					if (guncelMaliyet != null)
					{
						maliyet.Tutari = guncelMaliyet.Tutari;
					}
					else
					{
						maliyet.Tutari = 0;
					}
				}
			}
		}

		/// <summary>
		/// Keeps, for each expense name, the entry with the latest Tarihi, after dropping entries
		/// whose Donemi is "1" or whose Aciklamasi is "Default". Single throws if two entries of
		/// one name share the latest date. Returns null if the request fails.
		/// </summary>
		public static List<Gider> GetGuncelGiderler()
		{
			var liste = WebService.RequestGetAll<Gider.Liste>("FinansGetAll", MenuSayfasi.kullanici.SirketId, null);
			if (liste == null) return null;

			var groupedGiderler = liste.Giderler.Where(g => g.Donemi != "1" && g.Aciklamasi != "Default").ToList().GroupBy(g => g.Adi);
			var guncelGiderler = new List<Gider>();

			foreach (var item in groupedGiderler)
			{
				var maxDate = item.Max(g => g.Tarihi);
				var x = item.Single(g => g.Tarihi == maxDate);
				guncelGiderler.Add(x);
			}
			return guncelGiderler;
		}

		/// <summary>
		/// Names of the expenses summed into the numerator of GetIscilikSaatUcreti.
		/// </summary>
		public static string[] Bolunenler = new string[]
		{
			"İşçi Maaşları",
			"Sigorta(Sgk)",
			"Mutfak Gideri",
			"Servis",
			"Mesai Ücreti"
		};

		/// <summary>
		/// Names summed into the denominator of GetIscilikSaatUcreti; if any one is missing, the
		/// result is 0.
		/// </summary>
		public static string[] Bolenler = new string[]
		{
			"Personel Sayısı",
        };

		/// <summary>
		/// Sums the Tutari of the Bolunenler expenses, with missing names counting as 0, and
		/// divides by the Bolenler sum times 198. Example: 39600 over a Bolenler sum of 10 gives
		/// 39600 / (10 × 198) = 20.
		/// </summary>
		public static double GetIscilikSaatUcreti(List<Gider> guncelGiderler)
		{
			Double toplam = 0;
			Double personelSayisi = 0;
			for (int i = 0; i < Bolunenler.Length; i++)
			{
				var bolunecek = guncelGiderler.SingleOrDefault(g => g.Adi == Bolunenler[i]);
				if (bolunecek != null)
					toplam += bolunecek.Tutari;
			}
			for (int i = 0; i < Bolenler.Length; i++)
			{
				var bolen = guncelGiderler.SingleOrDefault(g => g.Adi == Bolenler[i]);
				if (bolen != null)
					personelSayisi += bolen.Tutari;
				else
					return 0;
			}
			return toplam / (personelSayisi * 198);
		}

		/// <summary>
		/// Makina Aciklamasi alanına yazı yazılmasını engeller
		/// </summary>
		private void richTextBoxAciklama_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.Handled = true;
		}

		/// <summary>
		/// Toggles the order of ListMakina by Adi. The tooltip and image then describe what the
		/// next click will do.
		/// </summary>
		private void BtnMakinaSort_Click(object sender, EventArgs e)
		{
			if (makinalarASC)
			{
				// ListMakina is replaced by the sorted copy, so tBoxMakinaAra_TextChanged finds
				// the first match in this order.
				ListMakina = ListMakina.OrderByDescending(m => m.Adi).ToList();
				makinalarASC = false;
				toolTip.SetToolTip(btnMakinaSort, "Makinaları A'dan Z'ye sıralar.");
				btnMakinaSort.Image = Resources.A_Z;
			}
			else
			{
				ListMakina = ListMakina.OrderBy(m => m.Adi).ToList();
				makinalarASC = true;
				toolTip.SetToolTip(btnMakinaSort, "Makinaları Z'den A'ya sıralar.");
				btnMakinaSort.Image = Resources.Z_A;
			}
			// ShowMakinalar draws by the saved Order, so each group's nodes take the sorted list's
			// order here. Nothing is sent: the module opens again in the saved order.
			treeViewMakinalar.SelectedNode = null;
			foreach (TreeNode groupNode in treeViewMakinalar.Nodes)
			{
				var makinaNodes = ListMakina.Select(m => groupNode.Nodes[m.Id.ToString()]).Where(n => n != null).ToArray();
				groupNode.Nodes.Clear();
				groupNode.Nodes.AddRange(makinaNodes);
			}
		}

		/// <summary>
		/// Toggles the search box. Hiding it clears it and shows the tree title again. Showing it
		/// starts it 1 px wide, 10 px left of the button and centred on it, and the timer then
		/// widens it to the left.
		/// </summary>
		private void btnMakinaAra_Click(object sender, EventArgs e)
		{
			if (tBoxMakinaAra.Visible)
			{
				tBoxMakinaAra.Visible = false;
				lblMakinalarBaslik.Visible = true;
				// Clearing a non-empty box raises TextChanged with empty text, which every name
				// contains, so the first machine in ListMakina gets selected.
				tBoxMakinaAra.Clear();
			}
			else
			{
				tBoxMakinaAra.Width = 1;
				tBoxMakinaAra.Location = new Point(btnMakinaAra.Left - tBoxMakinaAra.Width - 10, btnMakinaAra.Top + (btnMakinaAra.Height - tBoxMakinaAra.Height) / 2);
				tBoxMakinaAra.Visible = true;
				lblMakinalarBaslik.Visible = false;
				timerAnimation.Enabled = true;
			}
		}

		/// <summary>
		/// Each of 40 ticks moves the box 4 px left and widens it by 4 px, so its right edge stays
		/// put. It ends 161 px wide and takes focus, and tick returns to 0 for the next opening.
		/// </summary>
		private void timerAnimation_Tick(object sender, EventArgs e)
		{
			if (tick < 40)
			{
				tBoxMakinaAra.Left = tBoxMakinaAra.Left - 4;
				tBoxMakinaAra.Width = tBoxMakinaAra.Width + 4;
				tick++;
			}
			else
			{
				timerAnimation.Enabled = false;
				tick = 0;
				tBoxMakinaAra.Focus();
			}
		}

		/// <summary>
		/// Selects the first machine whose Adi contains the text, ignoring case. The node is
		/// reached through its group key, and selecting it runs AfterSelect. No match leaves the
		/// selection unchanged.
		/// </summary>
		private void tBoxMakinaAra_TextChanged(object sender, EventArgs e)
		{
			string aranan = tBoxMakinaAra.Text;
			var makina = ListMakina.FirstOrDefault(m => m.Adi.ToLower().Contains(aranan.ToLower()));
			if (makina != null)
			{
				TreeNode makinaNode = treeViewMakinalar.Nodes[makina.GroupId.ToString()].Nodes[makina.Id.ToString()];
				treeViewMakinalar.SelectedNode = makinaNode;
			}
		}

		private void ustMenuMakinaGruplari_Click(object sender, EventArgs e)
		{
			MakinaGroups makinaGroups = new MakinaGroups(this, null);
			makinaGroups.ShowDialog();
		}

		/// <summary>
		/// Selects the node under the pointer for any button, so right clicks give the context menu
		/// the node that was clicked. A left press on a machine also prepares a drag; any other
		/// left press rules one out.
		/// </summary>
		private void treeViewMakinalar_MouseDown(object sender, MouseEventArgs e)
		{
			// Get the node at the current mouse pointer location.
			TreeNode theNode = treeViewMakinalar.GetNodeAt(e.Location);
			if (theNode == null)
				return;
			treeViewMakinalar.SelectedNode = theNode;
			if (e.Button == MouseButtons.Left)
			{
				if (treeViewMakinalar.SelectedNode.Level == 1)
				{
					// Calculate the bounds of the drag rect
					Size dragSize = SystemInformation.DragSize;
					// A DragSize box is centred on the press point, and the drag starts only once
					// the pointer leaves it.
					dragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)), dragSize);
					// The offset of the press inside the node's bounds is kept so the floating
					// label stays under the same spot of the text.
					dragStartPos = new Point(e.X - theNode.Bounds.X, e.Y - theNode.Bounds.Y);
					CursorLabel.Text = theNode.Text;
					CursorLabel.Location = e.Location;
					CursorLabel.Width = theNode.Bounds.Width;
				}
				else
				{
					// Reset the drag bounds since the dragging node is not valid
					dragBoxFromMouseDown = Rectangle.Empty;
				}
			}
		}

		private void treeViewMakinalar_MouseMove(object sender, MouseEventArgs e)
		{
			// Only movement with the left button held can start a drag, and only after MouseDown
			// prepared one on a machine.
			if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
			{
				// A drag is pending, check whether the movement is within the bounds of
				// the valid start of the drag.
				if (dragBoxFromMouseDown != Rectangle.Empty && !dragBoxFromMouseDown.Contains(e.X, e.Y))
				{
					if (treeViewMakinalar.Nodes.Count > 0)
					{
						CursorLabel.Visible = true;
						treeViewMakinalar.DoDragDrop(treeViewMakinalar.SelectedNode, DragDropEffects.Move);
						// DoDragDrop returns when the drag ends, on the tree or not.
						CursorLabel.Visible = false;
					}
				}
			}
		}

		/// <summary>
		/// e.X and e.Y are screen coordinates. Subtracting the press offset and converting to tree
		/// coordinates keeps the label where the node was grabbed. Example: pressed 12 px into the
		/// node, the label's left edge runs 12 px left of the pointer.
		/// </summary>
		private void treeViewMakinalar_DragOver(object sender, DragEventArgs e)
		{
			int autoX = e.X - dragStartPos.X;
			int autoY = e.Y - dragStartPos.Y;
			CursorLabel.Location = treeViewMakinalar.PointToClient(new Point(autoX, autoY));
			e.Effect = DragDropEffects.Move;
		}

		/// <summary>
		/// Turns the drop point into a group node and an index: a machine gives its own index, a
		/// cost gives its machine's index, and a group gives the end. A drop in the same group
		/// reorders the machine; a drop in another group moves it there.
		/// </summary>
		private void treeViewMakinalar_DragDrop(object sender, DragEventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			Point targetPoint = treeViewMakinalar.PointToClient(new Point(e.X, e.Y));
			// Hedef neresi ise onun üzerine gelir.
			TreeNode targetNode = treeViewMakinalar.HitTest(targetPoint.X, targetPoint.Y).Node;
			int targetIndex = -1;
			if (targetNode != null && e.Effect == DragDropEffects.Move)
			{
				if (targetNode.Level == 1)
				{
					targetIndex = targetNode.Index;
					targetNode = targetNode.Parent;
				}
				else if (targetNode.Level == 2)
				{
					targetIndex = targetNode.Parent.Index;
					targetNode = targetNode.Parent.Parent;
				}
				else
				{
					targetIndex = targetNode.Nodes.Count;
				}

				// Retrieve the node that was dragged.
				TreeNode makinaNode = (TreeNode)e.Data.GetData(typeof(TreeNode));

				// Dropping a machine on itself gives its own index and sends nothing.
				if (makinaNode.Parent.Name == targetNode.Name)
				{
					// Aynı gruptaki bir makinayı taşıyorsa
					if (targetIndex != makinaNode.Index)
						MoveMakinaInGroup(makinaNode, targetIndex);
				}
				else
				{
					MoveMakinaToGroup(makinaNode, targetNode, targetIndex);
				}
			}
			CursorLabel.Visible = false;
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// A machine moved through the menu always goes to the end of the chosen group.
		/// </summary>
		private void ToolStripItemMoveToGroup_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem item = (ToolStripMenuItem)sender;
			TreeNode targetNode = treeViewMakinalar.Nodes[item.Name];
			TreeNode makinaNode = treeViewMakinalar.SelectedNode;

			MoveMakinaToGroup(makinaNode, targetNode, targetNode.Nodes.Count);
		}

		/// <summary>
		/// Sends the new Order of every machine in both groups together with the new GroupId, and
		/// applies the change locally only on success.
		/// </summary>
		private void MoveMakinaToGroup(TreeNode makinaNode, TreeNode targetGroupNode, int targetIndex)
		{
			TreeNode oldParentNode = makinaNode.Parent;
			int oldIndex = makinaNode.Index;
			var makina = ListMakina.Single(m => m.Id.ToString() == makinaNode.Name);

			int previousMakinaOrder = makina.Order;
			List<Makina> taşınacakMakinalar = new List<Makina>();

			int targetLength = targetGroupNode.Nodes.Count;
			for (int i = 0; i < targetLength; i++)
			{
				int newOrder = i + 1;
				// Machines from the drop point onward move down one place, so index i gets Order i
				// + 2. Example: dropping at index 1 of a three-machine group sends Orders 3 and 4
				// for indices 1 and 2, and 2 for the moved machine. Those before it are sent at
				// their place too, as after a sort the order shown may differ from the saved one.
				taşınacakMakinalar.Add(new Makina { Id = Convert.ToInt32(targetGroupNode.Nodes[i].Name), Order = i < targetIndex ? newOrder : newOrder + 1 });
			}
			// The moved machine's Order is set before the request so that the list carries it; it
			// is restored below if the server refuses.
			makina.Order = targetIndex + 1;
			taşınacakMakinalar.Add(makina);

			int fromNodesLength = oldParentNode.Nodes.Count;
			for (int i = 0; i < fromNodesLength; i++)
			{
				if (i == oldIndex) continue;
				int newOrder = i - 1;
				// Machines after the old position move up one place, so index i gets Order i.
				// Example: moving the first of A,B,C sends B=1, C=2. Those before it keep place i + 1.
				taşınacakMakinalar.Add(new Makina { Id = Convert.ToInt32(oldParentNode.Nodes[i].Name), Order = i < oldIndex ? i + 1 : newOrder + 1 });
			}

			// On success the cached Orders take the sent values, the node goes in at targetIndex
			// and both counts are refreshed. The moved node is reselected only if the target group
			// is expanded.
			if (UpdateMakinaGroup(makinaNode.Name, targetGroupNode.Name, taşınacakMakinalar))
			{
				treeViewMakinalar.SelectedNode = null;
				makinaNode.Remove();
				makina.GroupId = Convert.ToInt32(targetGroupNode.Name);
				foreach (var taşınan in taşınacakMakinalar)
				{
					ListMakina.Single(m => m.Id == taşınan.Id).Order = taşınan.Order;
				}
				targetGroupNode.Nodes.Insert(targetIndex, makinaNode);

				UpdateNodeNumbers(targetGroupNode);
				UpdateNodeNumbers(oldParentNode);
				if (targetGroupNode.IsExpanded)
				{
					treeViewMakinalar.SelectedNode = makinaNode;
				}
			}
			else
			{
				makina.Order = previousMakinaOrder;
			}
		}

		/// <summary>
		/// Reorders a machine within its group by sending the whole group's new Orders. The tree
		/// and ListMakina change only on success.
		/// </summary>
		private void MoveMakinaInGroup(TreeNode makinaNode, int targetIndex)
		{
			// Üstten aşağıya taşıyorsa
			if (makinaNode.Index < targetIndex)
			{
				// Removing the node first shifts every later index down by one. Example: in
				// A,B,C,D, dropping A on D gives index 3, which becomes 2, so A lands between C
				// and D.
				targetIndex--;
			}
			TreeNode parentNode = makinaNode.Parent;
			int oldIndex = makinaNode.Index;

			List<Makina> list = new List<Makina>();
			foreach (TreeNode node in parentNode.Nodes)
			{
				// Positions are taken from the tree as shown, not from the cached Order.
				list.Add(new Makina { Id = Convert.ToInt32(node.Name), Order = node.Index + 1 });
			}

			Makina taşınan = list[oldIndex];
			list.Remove(taşınan);
			list.Insert(targetIndex, taşınan);

			List<Makina> taşınacakMakinalar = new List<Makina>();
			for (int i = 0; i < list.Count; i++)
			{
				// Every position is sent, as after a sort the order shown may differ from the saved
				// one. In the example above A=3 is sent with B=1, C=2 and D=4.
				taşınan = list[i];
				taşınan.Order = i + 1;
				taşınacakMakinalar.Add(list[i]);
			}

			if (UpdateMakinaOrders(taşınacakMakinalar))
			{
				treeViewMakinalar.SelectedNode = null;
				makinaNode.Remove();
				foreach (var makina in taşınacakMakinalar)
				{
					ListMakina.Single(m => m.Id == makina.Id).Order = makina.Order;
				}
				parentNode.Nodes.Insert(targetIndex, makinaNode);
				treeViewMakinalar.SelectedNode = makinaNode;
			}
		}

		private void MoveMakinaInGroup2(TreeNode makinaNode, int targetIndex)
		{
			TreeNode parentNode = makinaNode.Parent;
			int oldIndex = makinaNode.Index;
			var makina = ListMakina.Single(m => m.Id.ToString() == makinaNode.Name);

			List<Makina> taşınacakMakinalar = new List<Makina>();
			int increase = 1; // Taşınan nodenin aradaki herhangi bir obje ID'sinin sırasına set edilmesinde artırılacak değer
			if (makinaNode.Index < targetIndex)
			{
				// Üstten aşağıya taşıyorsa
				targetIndex--;
				increase = -1;
			}

			int min = Math.Min(makinaNode.Index, targetIndex);
			int max = Math.Max(makinaNode.Index, targetIndex);
			for (int i = min; i <= max; i++)
			{
				TreeNode item = parentNode.Nodes[i];
				if ((makinaNode.Index < targetIndex && i == min) || (makinaNode.Index > targetIndex && i == max))
				{
					taşınacakMakinalar.Add(new Makina { Id = Convert.ToInt32(item.Name), Order = targetIndex + 1 });
				}
				else
				{
					taşınacakMakinalar.Add(new Makina { Id = Convert.ToInt32(item.Name), Order = i + 1 + increase });
				}
			}
			treeViewMakinalar.SelectedNode = null;
			makinaNode.Remove();
			if (UpdateMakinaOrders(taşınacakMakinalar))
			{
				makina.Order = targetIndex + 1;
				parentNode.Nodes.Insert(targetIndex, makinaNode);
			}
			else
			{
				parentNode.Nodes.Insert(oldIndex, makinaNode);
			}
		}

		/// <summary>
		/// Posts MakinaUpdateGroup with the moved machine's Id, the target group's Id and the Order
		/// list. Returns true only on State 1 and shows a message otherwise.
		/// </summary>
		private bool UpdateMakinaGroup(string makinaId, string groupId, IEnumerable<Makina> list)
		{
			using (WebClient wc = new WebClient())
			{
				try
				{
					var nvc = new NameValueCollection
					{
						["request"] = "MakinaUpdateGroup",
						["sirketId"] = MenuSayfasi.kullanici.SirketId.ToString(),
						["id"] = makinaId.ToString(),
						["groupId"] = groupId.ToString(),
						["makinalar"] = list.Select(g => new d<int, int>(g.Id, g.Order)).SerializeObject(),
						["keyword"] = Program.Keyword,
					};

					var response = WebService.GetResponse(nvc, this);
					if (response.State == 1)
					{
						this.Cursor = Cursors.Default;
						return true;
					}
					else if (response.State == 0)
					{
						this.Cursor = Cursors.Default;
						MessageBox.Show("Makina taşınamadı!", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					else
					{
						this.Cursor = Cursors.Default;
						MessageBox.Show(response.ResponseString, "Tanımlanamayan Response");
					}
				}
				catch (WebException)
				{
					this.Cursor = Cursors.Default;
					MessageBox.Show("İnternete Bağlanılamadı!");
				}
				return false;
			}
		}

		/// <summary>
		/// Rewrites the trailing count in parentheses to the node's child count; LastIndexOf keeps
		/// any earlier parentheses in the name. Example: "2 - Pres (A) (2)" with three machines
		/// becomes "2 - Pres (A) (3)". The text must contain " (", which ShowMakinalar gives every
		/// group node.
		/// </summary>
		private void UpdateNodeNumbers(TreeNode node)
		{
			int sayi = node.Nodes.Count;
			int indexOfBoslukParantez = node.Text.LastIndexOf(" (");
			string adi = node.Text.Remove(indexOfBoslukParantez);
			node.Text = string.Format("{0} ({1})", adi, sayi);
		}

		/// <summary>
		/// Paket hazırlığı
		/// </summary>
		private void TopMenuExport_Click(object sender, EventArgs e)
		{
			// 1. Makinaları Hazırla

			List<string> makinaListJsonString = new List<string>();
			foreach (var makina in ListMakina)
			{
				var jsonString = makina.SerializeObject();
				makinaListJsonString.Add(jsonString);
			}
			string jsonMakinalar = makinaListJsonString[0];
		}

		/// <summary>
		/// Posts MakinaOrdersUpdate, with each entry's Id and Order passed to d&lt;int, int&gt; and
		/// the sequence serialized. Returns true only on State 1.
		/// </summary>
		private bool UpdateMakinaOrders(List<Makina> list)
		{
			using (WebClient wc = new WebClient())
			{
				try
				{
					var nvc = new NameValueCollection
					{
						["request"] = "MakinaOrdersUpdate",
						["sirketId"] = MenuSayfasi.kullanici.SirketId.ToString(),
						["makinalar"] = list.Select(g => new d<int, int>(g.Id, g.Order)).SerializeObject(),
						["keyword"] = Program.Keyword,
					};

					var response = WebService.GetResponse(nvc, this);
					if (response.State == 1)
					{
						this.Cursor = Cursors.Default;
						return true;
					}
					else if (response.State == 0)
					{
						this.Cursor = Cursors.Default;
						MessageBox.Show("Makina sırası değiştirilemedi!", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					else
					{
						this.Cursor = Cursors.Default;
						MessageBox.Show(response.ResponseString, "Tanımlanamayan Response");
					}
				}
				catch (WebException)
				{
					this.Cursor = Cursors.Default;
					MessageBox.Show("İnternete Bağlanılamadı!");
				}
				return false;
			}
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls and wires the handlers the rest of the class relies on: the tree's
		/// select, expand, mouse and drag events, the material menu with its key shortcuts, and the
		/// 1 ms search-box timer. Several controls start hidden and are placed and shown by
		/// UretimLoad and AfterSelect.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UretimModulu));
			this.treeViewMakinalar = new System.Windows.Forms.TreeView();
			this.ustMenu = new System.Windows.Forms.MenuStrip();
			this.ustMenuMakinaEkle = new System.Windows.Forms.ToolStripMenuItem();
			this.ustMenuMakinaGruplari = new System.Windows.Forms.ToolStripMenuItem();
			this.lblAra = new System.Windows.Forms.Label();
			this.txtBoxAra = new System.Windows.Forms.TextBox();
			this.btnMalzemeEkle = new System.Windows.Forms.Button();
			this.SagMenuMalzeme = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.sagMenuMalzemeSelectAll = new System.Windows.Forms.ToolStripMenuItem();
			this.sagMenuMalzemeUpdate = new System.Windows.Forms.ToolStripMenuItem();
			this.sagMenuMalzemeDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.sagMenuMalzemeCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.sagMenuMalzemePaste = new System.Windows.Forms.ToolStripMenuItem();
			this.panelMakinaProperties = new System.Windows.Forms.Panel();
			this.richTextBoxAciklama = new System.Windows.Forms.RichTextBox();
			this.lblislemeZamani = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lblAdedi = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.dgvMakinaOzellikleri = new System.Windows.Forms.DataGridView();
			this.Baslik = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Deger = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.btnMakinaSort = new System.Windows.Forms.Button();
			this.btnMakinaAra = new System.Windows.Forms.Button();
			this.tBoxMakinaAra = new System.Windows.Forms.TextBox();
			this.timerAnimation = new System.Windows.Forms.Timer(this.components);
			this.TopMenuExport = new System.Windows.Forms.ToolStripMenuItem();
			this.ustMenu.SuspendLayout();
			this.SagMenuMalzeme.SuspendLayout();
			this.panelMakinaProperties.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvMakinaOzellikleri)).BeginInit();
			this.SuspendLayout();
			// 
			// treeViewMakinalar
			// 
			this.treeViewMakinalar.AllowDrop = true;
			this.treeViewMakinalar.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.treeViewMakinalar.HideSelection = false;
			this.treeViewMakinalar.HotTracking = true;
			this.treeViewMakinalar.Indent = 19;
			this.treeViewMakinalar.ItemHeight = 18;
			this.treeViewMakinalar.LineColor = System.Drawing.Color.Blue;
			this.treeViewMakinalar.Location = new System.Drawing.Point(21, 76);
			this.treeViewMakinalar.Name = "treeViewMakinalar";
			this.treeViewMakinalar.ShowNodeToolTips = true;
			this.treeViewMakinalar.Size = new System.Drawing.Size(183, 66);
			this.treeViewMakinalar.TabIndex = 31;
			this.treeViewMakinalar.Visible = false;
			this.treeViewMakinalar.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeViewMakinalar_AfterExpand);
			this.treeViewMakinalar.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewMakinalar_AfterSelect);
			this.treeViewMakinalar.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeViewMakinalar_DragDrop);
			this.treeViewMakinalar.DragOver += new System.Windows.Forms.DragEventHandler(this.treeViewMakinalar_DragOver);
			this.treeViewMakinalar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeViewMakinalar_MouseDown);
			this.treeViewMakinalar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.treeViewMakinalar_MouseMove);
			// 
			// ustMenu
			// 
			this.ustMenu.Font = new System.Drawing.Font("Segoe UI", 10F);
			this.ustMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ustMenuMakinaEkle,
            this.ustMenuMakinaGruplari,
            this.TopMenuExport});
			this.ustMenu.Location = new System.Drawing.Point(0, 0);
			this.ustMenu.Name = "ustMenu";
			this.ustMenu.Size = new System.Drawing.Size(530, 27);
			this.ustMenu.TabIndex = 35;
			this.ustMenu.Text = "menuStrip1";
			// 
			// ustMenuMakinaEkle
			// 
			this.ustMenuMakinaEkle.Name = "ustMenuMakinaEkle";
			this.ustMenuMakinaEkle.Size = new System.Drawing.Size(94, 23);
			this.ustMenuMakinaEkle.Text = "Makina Ekle";
			this.ustMenuMakinaEkle.Click += new System.EventHandler(this.ustMenuMakinaEkle_Click);
			// 
			// ustMenuMakinaGruplari
			// 
			this.ustMenuMakinaGruplari.Name = "ustMenuMakinaGruplari";
			this.ustMenuMakinaGruplari.Size = new System.Drawing.Size(119, 23);
			this.ustMenuMakinaGruplari.Text = "Makina Grupları";
			this.ustMenuMakinaGruplari.Click += new System.EventHandler(this.ustMenuMakinaGruplari_Click);
			// 
			// lblAra
			// 
			this.lblAra.AutoSize = true;
			this.lblAra.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.lblAra.Location = new System.Drawing.Point(238, 53);
			this.lblAra.Name = "lblAra";
			this.lblAra.Size = new System.Drawing.Size(99, 16);
			this.lblAra.TabIndex = 84;
			this.lblAra.Text = "Depoda Ara >>";
			this.lblAra.Visible = false;
			// 
			// txtBoxAra
			// 
			this.txtBoxAra.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.txtBoxAra.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.txtBoxAra.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
			this.txtBoxAra.Location = new System.Drawing.Point(343, 48);
			this.txtBoxAra.Name = "txtBoxAra";
			this.txtBoxAra.Size = new System.Drawing.Size(175, 24);
			this.txtBoxAra.TabIndex = 85;
			this.txtBoxAra.Visible = false;
			// 
			// btnMalzemeEkle
			// 
			this.btnMalzemeEkle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.btnMalzemeEkle.Location = new System.Drawing.Point(343, 90);
			this.btnMalzemeEkle.Name = "btnMalzemeEkle";
			this.btnMalzemeEkle.Size = new System.Drawing.Size(175, 33);
			this.btnMalzemeEkle.TabIndex = 86;
			this.btnMalzemeEkle.Text = "Seçilen Malzemeleri Makina Maliyetine Ekle";
			this.btnMalzemeEkle.UseVisualStyleBackColor = true;
			this.btnMalzemeEkle.Visible = false;
			this.btnMalzemeEkle.Click += new System.EventHandler(this.btnMalzemeEkle_Click);
			// 
			// SagMenuMalzeme
			// 
			this.SagMenuMalzeme.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.SagMenuMalzeme.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sagMenuMalzemeSelectAll,
            this.sagMenuMalzemeUpdate,
            this.sagMenuMalzemeDelete,
            this.sagMenuMalzemeCopy,
            this.sagMenuMalzemePaste});
			this.SagMenuMalzeme.Name = "SagMenuDepo";
			this.SagMenuMalzeme.Size = new System.Drawing.Size(192, 114);
			this.SagMenuMalzeme.Opening += new System.ComponentModel.CancelEventHandler(this.SagMenuMalzeme_Opening);
			// 
			// sagMenuMalzemeSelectAll
			// 
			this.sagMenuMalzemeSelectAll.Name = "sagMenuMalzemeSelectAll";
			this.sagMenuMalzemeSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
			this.sagMenuMalzemeSelectAll.Size = new System.Drawing.Size(191, 22);
			this.sagMenuMalzemeSelectAll.Text = "Tümünü Seç";
			this.sagMenuMalzemeSelectAll.Click += new System.EventHandler(this.sagMenuMalzemeSelectAll_Click);
			// 
			// sagMenuMalzemeUpdate
			// 
			this.sagMenuMalzemeUpdate.Name = "sagMenuMalzemeUpdate";
			this.sagMenuMalzemeUpdate.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
			this.sagMenuMalzemeUpdate.Size = new System.Drawing.Size(191, 22);
			this.sagMenuMalzemeUpdate.Text = "Düzenle";
			this.sagMenuMalzemeUpdate.Click += new System.EventHandler(this.sagMenuMalzemeUpdate_Click);
			// 
			// sagMenuMalzemeDelete
			// 
			this.sagMenuMalzemeDelete.Name = "sagMenuMalzemeDelete";
			this.sagMenuMalzemeDelete.ShortcutKeys = System.Windows.Forms.Keys.Delete;
			this.sagMenuMalzemeDelete.Size = new System.Drawing.Size(191, 22);
			this.sagMenuMalzemeDelete.Text = "Sil";
			this.sagMenuMalzemeDelete.Click += new System.EventHandler(this.sagMenuMalzemeDelete_Click);
			// 
			// sagMenuMalzemeCopy
			// 
			this.sagMenuMalzemeCopy.Name = "sagMenuMalzemeCopy";
			this.sagMenuMalzemeCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
			this.sagMenuMalzemeCopy.Size = new System.Drawing.Size(191, 22);
			this.sagMenuMalzemeCopy.Text = "Kopyala";
			this.sagMenuMalzemeCopy.Click += new System.EventHandler(this.sagMenuMalzemeCopy_Click);
			// 
			// sagMenuMalzemePaste
			// 
			this.sagMenuMalzemePaste.Name = "sagMenuMalzemePaste";
			this.sagMenuMalzemePaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
			this.sagMenuMalzemePaste.Size = new System.Drawing.Size(191, 22);
			this.sagMenuMalzemePaste.Text = "Yapıştır";
			this.sagMenuMalzemePaste.Click += new System.EventHandler(this.sagMenuMalzemePaste_Click);
			// 
			// panelMakinaProperties
			// 
			this.panelMakinaProperties.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.panelMakinaProperties.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelMakinaProperties.Controls.Add(this.richTextBoxAciklama);
			this.panelMakinaProperties.Controls.Add(this.lblislemeZamani);
			this.panelMakinaProperties.Controls.Add(this.label3);
			this.panelMakinaProperties.Controls.Add(this.lblAdedi);
			this.panelMakinaProperties.Controls.Add(this.label2);
			this.panelMakinaProperties.Controls.Add(this.label1);
			this.panelMakinaProperties.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.panelMakinaProperties.Location = new System.Drawing.Point(21, 178);
			this.panelMakinaProperties.Name = "panelMakinaProperties";
			this.panelMakinaProperties.Size = new System.Drawing.Size(183, 184);
			this.panelMakinaProperties.TabIndex = 87;
			this.panelMakinaProperties.Visible = false;
			// 
			// richTextBoxAciklama
			// 
			this.richTextBoxAciklama.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.richTextBoxAciklama.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBoxAciklama.Location = new System.Drawing.Point(141, 102);
			this.richTextBoxAciklama.Name = "richTextBoxAciklama";
			this.richTextBoxAciklama.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			this.richTextBoxAciklama.Size = new System.Drawing.Size(26, 68);
			this.richTextBoxAciklama.TabIndex = 2;
			this.richTextBoxAciklama.Text = "";
			this.richTextBoxAciklama.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.richTextBoxAciklama_KeyPress);
			// 
			// lblislemeZamani
			// 
			this.lblislemeZamani.AutoSize = true;
			this.lblislemeZamani.Location = new System.Drawing.Point(137, 61);
			this.lblislemeZamani.Name = "lblislemeZamani";
			this.lblislemeZamani.Size = new System.Drawing.Size(117, 20);
			this.lblislemeZamani.TabIndex = 0;
			this.lblislemeZamani.Text = "İşleme Zamanı:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.ForeColor = System.Drawing.Color.MidnightBlue;
			this.label3.Location = new System.Drawing.Point(54, 102);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(77, 20);
			this.label3.TabIndex = 0;
			this.label3.Text = "Açıklama:";
			// 
			// lblAdedi
			// 
			this.lblAdedi.AutoSize = true;
			this.lblAdedi.Location = new System.Drawing.Point(137, 23);
			this.lblAdedi.Name = "lblAdedi";
			this.lblAdedi.Size = new System.Drawing.Size(54, 20);
			this.lblAdedi.TabIndex = 0;
			this.lblAdedi.Text = "Adedi:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.ForeColor = System.Drawing.Color.MidnightBlue;
			this.label2.Location = new System.Drawing.Point(14, 61);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(117, 20);
			this.label2.TabIndex = 0;
			this.label2.Text = "İşleme Zamanı:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.Color.MidnightBlue;
			this.label1.Location = new System.Drawing.Point(77, 23);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "Adedi:";
			// 
			// dgvMakinaOzellikleri
			// 
			this.dgvMakinaOzellikleri.AllowUserToAddRows = false;
			this.dgvMakinaOzellikleri.AllowUserToDeleteRows = false;
			this.dgvMakinaOzellikleri.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
			this.dgvMakinaOzellikleri.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgvMakinaOzellikleri.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvMakinaOzellikleri.ColumnHeadersVisible = false;
			this.dgvMakinaOzellikleri.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Baslik,
            this.Deger});
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvMakinaOzellikleri.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgvMakinaOzellikleri.EnableHeadersVisualStyles = false;
			this.dgvMakinaOzellikleri.Location = new System.Drawing.Point(282, 227);
			this.dgvMakinaOzellikleri.Name = "dgvMakinaOzellikleri";
			this.dgvMakinaOzellikleri.ReadOnly = true;
			this.dgvMakinaOzellikleri.RowHeadersWidth = 30;
			this.dgvMakinaOzellikleri.RowTemplate.Height = 25;
			this.dgvMakinaOzellikleri.Size = new System.Drawing.Size(235, 145);
			this.dgvMakinaOzellikleri.TabIndex = 100;
			this.dgvMakinaOzellikleri.Visible = false;
			// 
			// Baslik
			// 
			this.Baslik.HeaderText = "1";
			this.Baslik.Name = "Baslik";
			this.Baslik.ReadOnly = true;
			this.Baslik.Width = 250;
			// 
			// Deger
			// 
			this.Deger.HeaderText = "2";
			this.Deger.Name = "Deger";
			this.Deger.ReadOnly = true;
			this.Deger.Width = 200;
			// 
			// btnMakinaSort
			// 
			this.btnMakinaSort.Image = ((System.Drawing.Image)(resources.GetObject("btnMakinaSort.Image")));
			this.btnMakinaSort.Location = new System.Drawing.Point(21, 39);
			this.btnMakinaSort.Margin = new System.Windows.Forms.Padding(0);
			this.btnMakinaSort.Name = "btnMakinaSort";
			this.btnMakinaSort.Size = new System.Drawing.Size(32, 32);
			this.btnMakinaSort.TabIndex = 101;
			this.btnMakinaSort.UseVisualStyleBackColor = true;
			this.btnMakinaSort.Visible = false;
			this.btnMakinaSort.Click += new System.EventHandler(this.BtnMakinaSort_Click);
			// 
			// btnMakinaAra
			// 
			this.btnMakinaAra.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.btnMakinaAra.Location = new System.Drawing.Point(172, 38);
			this.btnMakinaAra.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.btnMakinaAra.Name = "btnMakinaAra";
			this.btnMakinaAra.Size = new System.Drawing.Size(32, 32);
			this.btnMakinaAra.TabIndex = 102;
			this.btnMakinaAra.Text = "ARA";
			this.btnMakinaAra.UseVisualStyleBackColor = true;
			this.btnMakinaAra.Visible = false;
			this.btnMakinaAra.Click += new System.EventHandler(this.btnMakinaAra_Click);
			// 
			// tBoxMakinaAra
			// 
			this.tBoxMakinaAra.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.tBoxMakinaAra.Location = new System.Drawing.Point(62, 42);
			this.tBoxMakinaAra.Name = "tBoxMakinaAra";
			this.tBoxMakinaAra.Size = new System.Drawing.Size(100, 26);
			this.tBoxMakinaAra.TabIndex = 103;
			this.tBoxMakinaAra.Visible = false;
			this.tBoxMakinaAra.TextChanged += new System.EventHandler(this.tBoxMakinaAra_TextChanged);
			// 
			// timerAnimation
			// 
			this.timerAnimation.Interval = 1;
			this.timerAnimation.Tick += new System.EventHandler(this.timerAnimation_Tick);
			// 
			// TopMenuExport
			// 
			this.TopMenuExport.Name = "TopMenuExport";
			this.TopMenuExport.Size = new System.Drawing.Size(92, 23);
			this.TopMenuExport.Text = "Dışarı Aktar";
			this.TopMenuExport.Click += new System.EventHandler(this.TopMenuExport_Click);
			// 
			// UretimModulu
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(530, 446);
			this.Controls.Add(this.tBoxMakinaAra);
			this.Controls.Add(this.btnMakinaAra);
			this.Controls.Add(this.btnMakinaSort);
			this.Controls.Add(this.dgvMakinaOzellikleri);
			this.Controls.Add(this.panelMakinaProperties);
			this.Controls.Add(this.btnMalzemeEkle);
			this.Controls.Add(this.lblAra);
			this.Controls.Add(this.txtBoxAra);
			this.Controls.Add(this.ustMenu);
			this.Controls.Add(this.treeViewMakinalar);
			this.Name = "UretimModulu";
			this.Text = "Üretim";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.UretimModulu_Load);
			this.ustMenu.ResumeLayout(false);
			this.ustMenu.PerformLayout();
			this.SagMenuMalzeme.ResumeLayout(false);
			this.panelMakinaProperties.ResumeLayout(false);
			this.panelMakinaProperties.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvMakinaOzellikleri)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
