/*
 * A dialog that creates or edits one tree node: its name, a set of node icons shown as picture
 * boxes in a flow panel, and an optional navigation image. The constructor fixes the mode. Load
 * sets the title and, in edit mode, fills the controls from the stored node. Any edit sets the
 * status to ModifyInProgress, which makes closing ask for confirmation. Save calls SaveTreeNode or
 * UpdateTreeNode by mode and on success marks the status Completted and closes; callers then read
 * CurrentStatus, TreeNodeID and SurveyRefershNeeded.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using GARRALIA;

namespace UltraWave_Suite.Node
{
	public partial class frmTreeNode : System.Windows.Forms.Form
	{
		#region Private Members 
		/// <summary>
		/// Titles and messages are looked up here by key, always with the culture from
		/// BLShared.CurrentUICulture.
		/// </summary>
		private System.Resources.ResourceManager _ResManager = new System.Resources.ResourceManager("UltraWave_Suite.Node.NodeStrings",System.Reflection.Assembly.GetExecutingAssembly());
		/// <summary>
		/// Set by the constructor; it decides the title, whether Load fills the fields, and whether
		/// Save inserts or updates.
		/// </summary>
		private Base_Classes.BLShared.UIModes _CurrentMode;
		/// <summary>
		/// None after Load, ModifyInProgress after any edit, Completted after a successful save;
		/// FormClosing prompts only while it is ModifyInProgress.
		/// </summary>
		private Base_Classes.BLShared.UIStatus _CurrentStatus;
		/// <summary>
		/// Null for a new node until SaveTreeNode stores the ID returned by the node manager.
		/// </summary>
		private Int32? _TreeNodeID;
		/// <summary>
		/// In edit mode LoadTreeNode replaces this with the stored ParentID.
		/// </summary>
		private Int32? _ParentNodeID;
		/// <summary>
		/// Only set by LoadTreeNode and passed back unchanged by UpdateTreeNode; Convert.ToInt32
		/// turns null into 0.
		/// </summary>
		private Int32? _NodeOrder;
		/// <summary>
		/// Read in LoadTreeNode and handed to UpdateTreeNode; new nodes are saved with Guid.Empty
		/// instead.
		/// </summary>
		private System.Guid _uid;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private Infragistics.Win.Misc.UltraButton cmdSave;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNodeName;
		/// <summary>
		/// Recreated for node images each time an icon is added or icons are gathered for saving.
		/// </summary>
		private SystemImage.ImageBusinessLogic _ImageManager;
		private Infragistics.Win.Misc.UltraFlowLayoutManager uflmImages;
		/// <summary>
		/// Navigation image saved with the node; null means the node has none.
		/// </summary>
		private SystemImage.SysImage navImage;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraButton cmdRemoveImage;
		private Infragistics.Win.Misc.UltraButton cmdAddImage;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox picNavigationImage;
		private Infragistics.Win.Misc.UltraButton cmdRemoveIcon;
		private Infragistics.Win.Misc.UltraButton cmdAddIcon;
		private System.Windows.Forms.Panel pImages;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		NodeBusinessLogic _NodeManager = new NodeBusinessLogic();
		/// <summary>
		/// Icon box last clicked; cmdRemoveIcon_Click removes this one.
		/// </summary>
		System.Windows.Forms.PictureBox _SelectedBox;
		private System.Windows.Forms.Label AttributesLbl;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor comboAttributes;
		/// <summary>
		/// Copied from the node manager after a new node is saved and exposed through
		/// SurveyRefershNeeded.
		/// </summary>
		private bool _SurveyRefersh=false;
		/// <summary>
		/// Set by the second constructor or by LoadTreeNode; the other constructors leave it at its
		/// default.
		/// </summary>
		NodeBusinessLogic.TreeNodeTypes340 _TreeNodeType340;
		#endregion

		#region Constructors

		/// <summary>
		/// Opens in NewEntry mode with no parent, so Convert.ToInt32 on the null parent saves under
		/// parent 0.
		/// </summary>
		public frmTreeNode()
		{
			_CurrentMode = Base_Classes.BLShared.UIModes.NewEntry;
			_CurrentStatus = Base_Classes.BLShared.UIStatus.None;
			this.InitializeComponent();
		}

		/// <summary>
		/// Creates a child of ParentNodeID with the given 340 node type; with no TreeNodeID, Save
		/// inserts when the mode is NewEntry.
		/// </summary>
		public frmTreeNode(Base_Classes.BLShared.UIModes CurrentMode, Int32 ParentNodeID, NodeBusinessLogic.TreeNodeTypes340 TreeNodeType340)
		{
			_CurrentMode = CurrentMode;
			_CurrentStatus = Base_Classes.BLShared.UIStatus.None;
			_ParentNodeID = ParentNodeID;
			_TreeNodeType340 = TreeNodeType340;
			this.InitializeComponent();
		}

		/// <summary>
		/// Edits an existing node; in EditEntry mode the node type is read from storage, so none is
		/// passed here.
		/// </summary>
		public frmTreeNode(Base_Classes.BLShared.UIModes CurrentMode , Int32 ParentNodeID , Int32 TreeNodeID)
		{
			_CurrentMode = CurrentMode;
			_CurrentStatus = Base_Classes.BLShared.UIStatus.None;
			_TreeNodeID = TreeNodeID;
			_ParentNodeID = ParentNodeID;
			this.InitializeComponent();
		}
		#endregion

		#region Events
		/// <summary>
		/// Static handler given the form as an object; _this must be a frmTreeNode. Save is enabled
		/// only while the server is reported alive.
		/// </summary>
		public static void OnServerConnectionChanged(object _this, bool serverIsAlive)
		{
			(_this as frmTreeNode).cmdSave.Enabled = serverIsAlive; 
		}
		#endregion

		#region Properties

		/// <summary>
		/// Read by the caller after closing; Completted means the node was saved.
		/// </summary>
		public Base_Classes.BLShared.UIStatus CurrentStatus
		{
			get{return _CurrentStatus;}
		}
		
		public bool SurveyRefershNeeded
		{
			get{ return _SurveyRefersh;}
		}      
		
		#endregion

		#region Methods
		/// <summary>
		/// In edit mode with 340 data the type comes from the stored node, because the edit
		/// constructor does not set _TreeNodeType340 and Load calls this before LoadTreeNode.
		/// </summary>
		string GetFormText()
		{
			string FrmText = string.Empty;
			switch(_CurrentMode)
			{
				case Base_Classes.BLShared.UIModes.NewEntry:
					if (Base_Classes.BLShared.IsGARRALIA340DataFolder)
						FrmText = Get340Title(_TreeNodeType340);
					else
						FrmText = _ResManager.GetString("String42", Base_Classes.BLShared.CurrentUICulture);
					break;
				case Base_Classes.BLShared.UIModes.EditEntry:
					
					if (Base_Classes.BLShared.IsGARRALIA340DataFolder)
					{
						if (_TreeNodeID.HasValue)
						{
							// Reads the whole node only to learn its type for the title.
							NodeBase NodeBaseItem = _NodeManager.RetrieveEntireNode(Convert.ToInt32(_TreeNodeID));
							FrmText = Get340Title(NodeBaseItem.TreeNodeType340);
						}
						else
						{
							FrmText = Get340Title(NodeBusinessLogic.TreeNodeTypes340.None);
						}
					}
					else
						FrmText = _ResManager.GetString("String43", Base_Classes.BLShared.CurrentUICulture);
					break;
				// Any mode other than NewEntry and EditEntry gets the generic title.
				default:
					FrmText = _ResManager.GetString("String44", Base_Classes.BLShared.CurrentUICulture);
					break;

			}
			return FrmText;
		}

		private void ShowFieldsIfNeeded()
		{
		}

		/// <summary>
		/// Starts from the generic title and replaces it only for Asset or PointOfMeasure in
		/// NewEntry or EditEntry; e.g. PointOfMeasure in EditEntry gives the EditPointOfMeasure
		/// string, and None keeps the generic one.
		/// </summary>
		private string Get340Title(NodeBusinessLogic.TreeNodeTypes340 treeNodeType340)
		{
			string treeNode340Type = _ResManager.GetString("String44", Base_Classes.BLShared.CurrentUICulture);
			switch(treeNodeType340)
			{
				case NodeBusinessLogic.TreeNodeTypes340.Asset:
					if (_CurrentMode == Base_Classes.BLShared.UIModes.NewEntry)
						treeNode340Type = _ResManager.GetString("CreateAsset", Base_Classes.BLShared.CurrentUICulture);
					else if (_CurrentMode == Base_Classes.BLShared.UIModes.EditEntry)
						treeNode340Type = _ResManager.GetString("EditAsset", Base_Classes.BLShared.CurrentUICulture);
					break;
				case NodeBusinessLogic.TreeNodeTypes340.PointOfMeasure:
					if (_CurrentMode == Base_Classes.BLShared.UIModes.NewEntry)
						treeNode340Type = _ResManager.GetString("CreatePointOfMeasure", Base_Classes.BLShared.CurrentUICulture);
					else if (_CurrentMode == Base_Classes.BLShared.UIModes.EditEntry)
						treeNode340Type = _ResManager.GetString("EditPointOfMeasure", Base_Classes.BLShared.CurrentUICulture);
					break;
			}

		
			return treeNode340Type;
		}

		public Int32? TreeNodeID
		{
			get{ return _TreeNodeID;}
		}

		#endregion

		#region Form Events

		/// <summary>
		/// Runs only when an ID is known. Setting txtNodeName.Text raises ValueChanged and marks
		/// the form modified, which is why Load resets the status after calling this.
		/// </summary>
		private void LoadTreeNode()
		{
			if (!_TreeNodeID.HasValue)
				return;

			{
				TreeNode TreeNodeItem = _NodeManager.RetrieveTreeNode(Convert.ToInt32(_TreeNodeID));
				_uid = TreeNodeItem.m_guid;
				_ParentNodeID = TreeNodeItem.ParentID;
				_NodeOrder = TreeNodeItem.NodeOrder;
				txtNodeName.Text = TreeNodeItem.NodeName;
				txtNodeName.Tag = TreeNodeItem.NodeID.ToString();
				_TreeNodeType340 = TreeNodeItem.TreeNodeType340;
				// Each stored icon becomes a clickable picture box in pImages.
				for(int i = 0; i < TreeNodeItem.NodeIcons.Count; i ++)
					AddNodeIcon(TreeNodeItem.NodeIcons[i]);

				if (TreeNodeItem.NavigationImage != null)
				{
					this.navImage = TreeNodeItem.NavigationImage;
					picNavigationImage.Image = TreeNodeItem.NavigationImage.OriginalSystemImage;
					// Save stores the navigation image first only when Tag is empty; here Tag
					// holds the already stored ID.
					picNavigationImage.Tag = TreeNodeItem.NavigationImage.ImageID;
				}
				else
				{
					this.navImage = null;
					picNavigationImage.Image = null;
					// Tag stays a string rather than null, so the Tag.ToString() check in Save has
					// a value.
					picNavigationImage.Tag = string.Empty;
				}
			}
		}

		/// <summary>
		/// Order matters: title, hidden attribute controls, then edit data loaded, then status
		/// reset to None so the loading itself does not count as an unsaved change.
		/// </summary>
		private void frmTreeNode_Load(object sender, System.EventArgs e)
		{
			this.Icon = global::UltraWave_Suite.Properties.Resources.GARRALIAIcon;
			this.Text = GetFormText();
			ShowFieldsIfNeeded();
			AttributesLbl.Visible = false;
			comboAttributes.Visible = false;
		
			if (_CurrentMode.Equals(Base_Classes.BLShared.UIModes.EditEntry))
				LoadTreeNode();
			
			_CurrentStatus = Base_Classes.BLShared.UIStatus.None;
		}
		#endregion
		/// <summary>
		/// The chosen file is checked with ValidateImageFile, read, converted to bytes and
		/// compressed into a new SysImage; any exception leaves navImage null and shows the error
		/// message.
		/// </summary>
		private void cmdAddImage_Click(object sender, System.EventArgs e)
		{
			
			openFileDialog1.Multiselect = false;
			openFileDialog1.Filter = "All File Formats (*.*)|*.*|Bitmap Files (*.bmp)|*.bmp|Png Files (*.png)|*.png|Jpg Files (*.jpg)|*.jpg|Tif Files (*.tif)|*.tif|Gif Files (*.gif)|*.gif";
			// FilterIndex is one-based, so 1 selects the first entry, all files.
			openFileDialog1.FilterIndex = 1;

			if(openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				if (SystemImage.ImageBusinessLogic.ValidateImageFile(openFileDialog1.FileName))
				{

					this.Cursor = Cursors.WaitCursor;

					try
					{

						System.Drawing.Image img = System.Drawing.Image.FromFile(openFileDialog1.FileName);

						System.Drawing.ImageConverter imgconv = new System.Drawing.ImageConverter();

						byte[] bytes = (byte[])imgconv.ConvertTo(img, typeof(byte[]));

						navImage = new SystemImage.SysImage(SystemImage.ImageBusinessLogic.CompressByImageAlg(bytes, 10, null));
					}
					catch
					{
						navImage = null;
						System.Windows.Forms.MessageBox.Show(_ResManager.GetString("String116", Base_Classes.BLShared.CurrentUICulture),
							_ResManager.GetString("String72", Base_Classes.BLShared.CurrentUICulture),
							MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					finally
					{
						this.Cursor = Cursors.Default;
					}

					// Only a successful load updates the picture and marks the form modified.
					if (navImage != null)
					{
						navImage.ImageType = SystemImage.ImageBusinessLogic.ImageTypes.NavigationImage;
						this.picNavigationImage.Image = navImage.OriginalSystemImage;
						this.picNavigationImage.Tag = navImage.ImageID.ToString();
						_CurrentStatus = Base_Classes.BLShared.UIStatus.ModifyInProgress;
					}
				}
				else
				{
					// A file rejected by validation shows the same message as one that fails to
					// load.
					System.Windows.Forms.MessageBox.Show(_ResManager.GetString("String116", Base_Classes.BLShared.CurrentUICulture),
						_ResManager.GetString("String72", Base_Classes.BLShared.CurrentUICulture),
						MessageBoxButtons.OK, MessageBoxIcon.Error);
			
				}
				
			}
		}
		
		/// <summary>
		/// The box is 10 px wider and taller than the image and centres it, so a 16×16 icon gets a
		/// 26×26 box. Tag holds the image ID as text, which the save paths read back to look the
		/// icons up.
		/// </summary>
		private void AddNodeIcon(SystemImage.SysImage CurrentImage)
		{
			System.Windows.Forms.PictureBox pBox = new System.Windows.Forms.PictureBox();
			pBox.Width = CurrentImage.SystemImage.Width + 10;
			pBox.Height = CurrentImage.SystemImage.Height + 10;
			pBox.SizeMode = PictureBoxSizeMode.CenterImage;
			pBox.Tag = CurrentImage.ImageID.ToString();
			pBox.Image = CurrentImage.SystemImage;
			// Click selects the box for removal; MouseEnter only moves the hover border.
			pBox.Click += new EventHandler(pBox_Click);
			pBox.MouseEnter += new EventHandler(pBox_MouseEnter);
			pImages.Controls.Add(pBox);	
		}

		/// <summary>
		/// Opens the picker in selection mode; only a Completted status adds the chosen icon, so
		/// cancelling changes nothing.
		/// </summary>
		private void cmdAddIcon_Click(object sender, System.EventArgs e)
		{
			using SystemImage.frmImages frmImages = new SystemImage.frmImages(SystemImage.ImageBusinessLogic.ImageTypes.NodeImage, SystemImage.ImageBusinessLogic.ControlMode.SelectImage);
			frmImages.ShowDialog();

			
			if (frmImages.CurrentStatus.Equals(Base_Classes.BLShared.UIStatus.Completted))
			{
				_ImageManager = new SystemImage.ImageBusinessLogic(SystemImage.ImageBusinessLogic.ImageTypes.NodeImage);
				SystemImage.SysImage CurrentImage = _ImageManager.RetrieveImage(Convert.ToInt32(frmImages.SelectedImageID));

				AddNodeIcon(CurrentImage);
			
				_CurrentStatus = Base_Classes.BLShared.UIStatus.ModifyInProgress;
			}
		}

		/// <summary>
		/// Every child of pImages is cast to PictureBox, so the panel must hold only icon boxes;
		/// the border moves to the box under the mouse.
		/// </summary>
		private void pBox_MouseEnter(object sender, EventArgs e)
		{
			
			for (int i = 0; i < this.pImages.Controls.Count; i++)
			{
				((System.Windows.Forms.PictureBox)this.pImages.Controls[i]).BorderStyle = BorderStyle.None;
			}

			System.Windows.Forms.PictureBox pBox = ((System.Windows.Forms.PictureBox)sender);
			pBox.BorderStyle = BorderStyle.FixedSingle;

		}
		
		/// <summary>
		/// Resets every background to white, highlights the clicked box, and remembers it in
		/// _SelectedBox.
		/// </summary>
		private void pBox_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < this.pImages.Controls.Count; i++)
			{
				((System.Windows.Forms.PictureBox)this.pImages.Controls[i]).BackColor = System.Drawing.Color.White;
			}

			System.Windows.Forms.PictureBox pBox = ((System.Windows.Forms.PictureBox)sender);
			pBox.BackColor = System.Drawing.Color.LightSteelBlue;
			pBox.Focus();
			this.pImages.Refresh();

			_SelectedBox = pBox;
		}

		/// <summary>
		/// Clearing Image keeps the Save check from storing anything, and navImage null saves the
		/// node without one.
		/// </summary>
		private void cmdRemoveImage_Click(object sender, System.EventArgs e)
		{
			this.picNavigationImage.Image = null;
			this.picNavigationImage.Tag = string.Empty;
			navImage = null;
			_CurrentStatus = Base_Classes.BLShared.UIStatus.ModifyInProgress;
		}

		/// <summary>
		/// Does nothing when no icon was clicked; clearing _SelectedBox after removal makes a
		/// second click do nothing.
		/// </summary>
		private void cmdRemoveIcon_Click(object sender, System.EventArgs e)
		{
			if(_SelectedBox!= null)
			{
				pImages.Controls.Remove(_SelectedBox);
				_SelectedBox = null;
				_CurrentStatus = Base_Classes.BLShared.UIStatus.ModifyInProgress;
			}
		}

		/// <summary>
		/// Insert path. Icons are fetched afresh by the IDs in each box's Tag, in panel order; an
		/// empty panel gives an empty list. Returns true when the node manager returns an ID, which
		/// also becomes TreeNodeID for the caller.
		/// </summary>
		private bool SaveTreeNode()
		{
			System.Collections.Generic.List<SystemImage.SysImage> ICONS = new System.Collections.Generic.List<SystemImage.SysImage>();
			
			if (this.pImages.Controls.Count > 0)
			{
				_ImageManager = new SystemImage.ImageBusinessLogic(SystemImage.ImageBusinessLogic.ImageTypes.NodeImage);
				System.Collections.Generic.List<string> imagesIDs = new System.Collections.Generic.List<string>();
						
				for (int i = 0; i < this.pImages.Controls.Count; i++)
				{
					imagesIDs.Add(pImages.Controls[i].Tag.ToString());
				}
						
				ICONS = _ImageManager.RetrieveSystemImages(imagesIDs);
			}


			// A shown image with an empty Tag is stored first so the node is saved with its new
			// ImageID.
			if (this.picNavigationImage.Image != null && this.picNavigationImage.Tag.ToString() == string.Empty)
			{
				SystemImage.ImageBusinessLogic imageManager = new SystemImage.ImageBusinessLogic(SystemImage.ImageBusinessLogic.ImageTypes.NavigationImage);
				navImage.ImageID = imageManager.SaveImage(navImage);
			}

			// New nodes pass Guid.Empty and an empty string for the second text argument.
			_TreeNodeID = _NodeManager.SaveTreeNode(Convert.ToInt32(this._ParentNodeID),this.txtNodeName.Text.Trim(),string.Empty,ICONS,navImage,_TreeNodeType340,Guid.Empty);
			if (_TreeNodeID.HasValue)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Update path; gathers icons and the navigation image as SaveTreeNode does, then sends the
		/// loaded GUID, IDs and node order with the new name and images.
		/// </summary>
		private bool UpdateTreeNode()
		{
			System.Collections.Generic.List<SystemImage.SysImage> ICONS = new System.Collections.Generic.List<SystemImage.SysImage>();

			if (this.pImages.Controls.Count > 0)
			{
				_ImageManager = new SystemImage.ImageBusinessLogic(SystemImage.ImageBusinessLogic.ImageTypes.NodeImage);
				System.Collections.Generic.List<string> imagesIDs = new System.Collections.Generic.List<string>();
						
				for (int i = 0; i < this.pImages.Controls.Count; i++)
				{
					imagesIDs.Add(pImages.Controls[i].Tag.ToString());
				}
						
				ICONS = _ImageManager.RetrieveSystemImages(imagesIDs);
			}


			if (this.picNavigationImage.Image != null && this.picNavigationImage.Tag.ToString() == string.Empty)
			{
				SystemImage.ImageBusinessLogic imageManager = new SystemImage.ImageBusinessLogic(SystemImage.ImageBusinessLogic.ImageTypes.NavigationImage);
				navImage.ImageID = imageManager.SaveImage(navImage);
			}

			
			// Convert.ToInt32 turns any null ID or order into 0.
			return _NodeManager.UpdateTreeNode(_uid,Convert.ToInt32(this._TreeNodeID),Convert.ToInt32(this._ParentNodeID),this.txtNodeName.Text.Trim(),string.Empty,ICONS,navImage,Convert.ToInt32(this._NodeOrder),this._TreeNodeType340);
		}


		
		/// <summary>
		/// Status is set to Completted before Close, so FormClosing does not prompt after a save.
		/// Modes other than NewEntry and EditEntry do nothing.
		/// </summary>
		private void Save()
		{

			try
			{
				if (_CurrentMode.Equals(Base_Classes.BLShared.UIModes.NewEntry))
				{
					if (SaveTreeNode())
					{
						// Only the insert path copies the survey refresh flag.
						this._SurveyRefersh = _NodeManager.SurveyRefershNeeded;
						this._CurrentStatus = Base_Classes.BLShared.UIStatus.Completted;
						this.Close();
					}
				}
				else if (_CurrentMode.Equals(Base_Classes.BLShared.UIModes.EditEntry))
				{
					if (UpdateTreeNode())
					{
						this._CurrentStatus = Base_Classes.BLShared.UIStatus.Completted;
						this.Close();
					}
				}
			}
			catch (System.Exception ex)
			{
				// Errors from saving are rethrown as GARRALIAException with this form and method
				// named. The status stays as it was, so closing still prompts.
				throw new GARRALIAException(ex.Message,"frmTreeNode","Save()");
			}
		}

		/// <summary>
		/// Names equal to any of three reserved branch names, ignoring case and outer spaces, are
		/// refused before saving; e.g. a reserved name typed in other case with trailing spaces
		/// still matches.
		/// </summary>
		private void cmdSave_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (txtNodeName.Text.Trim().ToLower() == Base_Classes.BLShared.DMBranchNodeName.ToLower() || txtNodeName.Text.Trim().ToLower() == Base_Classes.BLShared.GARRALIA170BranchNodeName.ToLower() || txtNodeName.Text.Trim().ToLower() == Base_Classes.BLShared.GARRALIADeviceBranchNodeName.ToLower())
				{
					MessageBox.Show(Base_Classes.BLShared.DMBranchNodeName + _ResManager.GetString("String31", Base_Classes.BLShared.CurrentUICulture), _ResManager.GetString("String32", Base_Classes.BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				
				Save();
			}
			catch (System.Exception ex)
			{
				throw new GARRALIAException(ex.Message,"frmTreeNode","cmdSave_Click(object sender, EventArgs e)");
			}
		}

		/// <summary>
		/// Every change of the name, including the one made by LoadTreeNode, marks the form
		/// modified.
		/// </summary>
		private void txtNodeName_ValueChanged(object sender, System.EventArgs e)
		{
			_CurrentStatus = Base_Classes.BLShared.UIStatus.ModifyInProgress;
		}

		/// <summary>
		/// Same effect as txtNodeName_ValueChanged.
		/// </summary>
		private void TxtGARRALIA170Name_ValueChanged(object sender, System.EventArgs e)
		{
			_CurrentStatus = Base_Classes.BLShared.UIStatus.ModifyInProgress;
		}


		/// <summary>
		/// KeyPreview is on, so the form sees keys first: Escape closes, prompting if modified, and
		/// Return runs the same checks and save as the button.
		/// </summary>
		private void frmTreeNode_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == System.Windows.Forms.Keys.Escape)
				{
					this.Close();
				}
				else if (e.KeyCode == System.Windows.Forms.Keys.Return)
				{
					this.cmdSave_Click(sender, System.EventArgs.Empty);
				}
			}
			catch (System.Exception ex)
			{
				throw new GARRALIAException(ex.Message,"frmTreeNode","frmTreeNode_KeyDown(object sender, KeyEventArgs e)");
			}
		}

		/// <summary>
		/// While modified, answering No cancels the close; this covers Escape, the close box and
		/// any Close made before the status becomes Completted.
		/// </summary>
		private void frmTreeNode_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				if (_CurrentStatus == Base_Classes.BLShared.UIStatus.ModifyInProgress)
				{
					if (MessageBox.Show(_ResManager.GetString("String6", Base_Classes.BLShared.CurrentUICulture), _ResManager.GetString("String7", Base_Classes.BLShared.CurrentUICulture), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
						e.Cancel = true;
				}
			}
			catch (System.Exception ex)
			{
				throw new GARRALIAException(ex.Message,"frmTreeNode","frmTreeNode_FormClosing(object sender, FormClosingEventArgs e)");
			}
		}

		/// <summary>
		/// Allows only printable ASCII 32–126 and backspace 8; e.g. Tab (9) or é (233) is
		/// swallowed. With MaxLength 50 this bounds the name.
		/// </summary>
		private void txtNodeName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			try
			{
				int i = System.Convert.ToInt32(e.KeyChar);
				if ((i >= 32 && i <= 126) || i == 8) //BackSpace
					e.Handled = false;
				else
					e.Handled = true;
			}
			catch (System.Exception ex)
			{
				throw new GARRALIAException(ex.Message,"frmTreeNode","txtNodeName_KeyPress(object sender, KeyPressEventArgs e)");
			}
		}

		/// <summary>
		/// Upper-cases a–z by subtracting 32 (e.g. 'a' 97 becomes 'A' 65), then keeps only A–Z,
		/// 0–9, space and backspace.
		/// </summary>
		private void TxtGARRALIA170Name_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				int i = System.Convert.ToInt32(e.KeyChar);
				if (i >= 97 && i <= 122) //Convert LowerCase To UpperCase
				{
					i -= 32;
					e.KeyChar = System.Convert.ToChar(i);
				}
		
				if ((i >= 65 && i <= 90) || (i >= 48 && i <= 57) || (i == 32) || (i == 8)) //space  or BackSpace
					e.Handled = false;
				else
					e.Handled = true;
			}
			catch (System.Exception ex)
			{
				throw new GARRALIAException(ex.Message,"frmTreeNode","TxtGARRALIA170Name_KeyPress(object sender, KeyPressEventArgs e)");
			}
		}

		#region Private members to be used later

		/// <summary>
		/// A button Tag of 0 means delete and any other Tag add; both only show a notice.
		/// </summary>
		private void comboAttributes_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			if (System.Convert.ToInt16(e.Button.Tag) == 0)
			{
				MessageBox.Show("Delete selected attribute. Attributes feature coming soon", "Attributes", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else
			{
				MessageBox.Show("Add new attribute. Attributes feature coming soon Attributes", "Attributes", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		#endregion
	}
}
