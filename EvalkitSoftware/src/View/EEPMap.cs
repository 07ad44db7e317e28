/*
 * Shows one sensor's EEPROM image as a tree of address lines and named bit fields beside a
 * 16-column bit grid, and lets the user edit it, reread it, burn it to the device and save or load
 * it as XML. The image read from the device is kept in newEEPDev. PupulateTreeView rebuilds the
 * tree from it and hands off to LoadMemoryContent, which redraws the grid. Selecting a tree node
 * highlights the matching cells and fills the hex and decimal boxes. Committing a box writes the
 * value through SetData into the shown memory, then reselects the node to refresh the display.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using HelperLibrary;
using MemoryModule;
using SensorModule;

namespace EvalkitSoftware.View
{
    /// <summary>
    /// Modal editor over a currentSensor. All edits change the in-memory image only, until Burn
    /// sends it to the device.
    /// </summary>
    internal class EEPMap : Form
    {
        /// <summary>
        /// Source for readEEPROM and burnEEPROM. While it is null, PupulateTreeView and the sensor
        /// combo handler do nothing.
        /// </summary>
        private currentSensor mDevice;
        private const string DeviceStr = "Device";
        private const string AddressStr = "Address ";
        /// <summary>
        /// Root of the tree whose memory the grid shows. tvEEPROM_AfterSelect compares against it
        /// to decide whether the grid must be redrawn.
        /// </summary>
        private TreeNode CurRootNode;
        /// <summary>
        /// Memory that the grid, the value boxes and every write act on. PupulateTreeView and
        /// LoadMemoryContent set it to newEEPDev.
        /// </summary>
        private Memory CurDisplMem;
        /// <summary>
        /// Image last read from the device or loaded from a file. Edits change it in place; Burn
        /// and Store use it as is.
        /// </summary>
        private Memory newEEPDev;

        private Color CellBackGround = Color.White;
        private Color CellHighLight = Color.FromArgb(200, 216, 230);

        private byte selectedSensor;

        private const string cEEPROMConfigFileFilter = "XML Files (*.xml)|*.xml|All Files (*.*)|*.*";
        private const string cUnlockPassword = "UNLOCK_PASSWORD_PLACEHOLDER";

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private DataGridView dgvEEPROM;
        private TableLayoutPanel tableLayoutPanel2;
        private Label label2;
        private TreeView tvEEPROM;
        private FlowLayoutPanel flowLayoutPanel1;
        private Button bBurn;
        private Button bCancel;
        private Label label1;
        private TextBox tbHex;
        private TextBox tbDec;
        private DataGridViewTextBoxColumn Column15;
        private DataGridViewTextBoxColumn Column14;
        private DataGridViewTextBoxColumn Column13;
        private DataGridViewTextBoxColumn Column12;
        private DataGridViewTextBoxColumn Column11;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column0;
        private ToolTip ttEEPMap;
        private Button bRead;
        private Button bLoad;
        private Button bStore;
        private Button bUnlock;
        private ComboBox cbSensorSelect;

        public EEPMap(ref currentSensor device)
        {
            InitializeComponent();
            // Moving the index from -1 to 0 raises SelectedIndexChanged, but mDevice is still null
            // at that point, so the handler skips its read. The read below does the first load.
            cbSensorSelect.SelectedIndex = 0;
            
            SetToolTip();

            mDevice = device;
            newEEPDev = mDevice.readEEPROM(selectedSensor);
            PupulateTreeView();

            this.Icon = Properties.Resources.cs_icon;
        }

        private void SetToolTip()
        {            
            ttEEPMap.SetToolTip(this.tbHex, "Value of the Eeprom field in hexadecimal");
            ttEEPMap.SetToolTip(this.tbDec, "Value of the Eeprom field in decimal");
            ttEEPMap.SetToolTip(this.bBurn, "Burn changes");
            ttEEPMap.SetToolTip(this.bCancel, "Close window without burning changes");
            ttEEPMap.SetToolTip(this.dgvEEPROM, "List of Eeprom fields");
            ttEEPMap.SetToolTip(this.tvEEPROM, "Content of the Eeprom. Selected Eeprom fields are highlighted");
        }

        /// <summary>
        /// Splits MemLine into bits with the least significant bit in the last column. With 16
        /// columns and MemLine 5, "1" goes to Data[15], "0" to Data[14] and "1" to Data[13]. So
        /// grid column j holds bit 15-j, matching the headers "15".."0". Bits above the column
        /// count are dropped.
        /// </summary>
        private void WriteLineToGridView(uint MemLine)
        {
            int ColCount = dgvEEPROM.ColumnCount;
            string[] Data = new string[ColCount];
            for (int i = 0; i < ColCount; i++)
            {
                Data[(ColCount) - 1 - i] = (MemLine % 2).ToString();
                MemLine = MemLine >> 1;
            }
            dgvEEPROM.Rows.Add(Data);
        }

        /// <summary>
        /// Builds one root node with a child per memory line and a grandchild per block name. When
        /// newEEPDev is null, the old tree and grid are left untouched.
        /// </summary>
        private void PupulateTreeView()
        {
            if (mDevice == null)
            {
                return;
            }

            if (newEEPDev != null)
            {
                TreeNode TNode = new TreeNode(DeviceStr + " 1");
                
                tvEEPROM.Nodes.Clear();

                foreach (MemoryLine MemLine in newEEPDev.MemoryContent)
                {
                    TreeNode CurNode = new TreeNode(AddressStr + MemLine.Address);
                    foreach (MemoryBlock MemBlock in MemLine.MemLine)
                    {
                        CurNode.Nodes.Add(MemBlock.Name);
                    }
                    TNode.Nodes.Add(CurNode);
                }
                
                        // The root and display memory must be set before LoadMemoryContent, which
                        // reads CurRootNode and CurDisplMem.
                        tvEEPROM.Nodes.Add(TNode);
                        CurRootNode = TNode;
                        CurDisplMem = newEEPDev;
                LoadMemoryContent();
            }            
        }

        /// <summary>
        /// Needs CurRootNode to be set. Grid row i is the i-th line of MemoryContent, while
        /// tvEEPROM_AfterSelect passes line addresses as row indices. The two agree when addresses
        /// run 0, 1, 2, ... in order.
        /// </summary>
        private void LoadMemoryContent()
        {
            if (CurRootNode.Text == DeviceStr + " 1")
            {
                CurDisplMem = newEEPDev;
            }
            
            dgvEEPROM.Rows.Clear();
            foreach (MemoryLine MemLine in CurDisplMem.MemoryContent)
            {
                WriteLineToGridView(CurDisplMem.GetMemoryLine(MemLine.Address));
            }
            // Expanding the root makes the address nodes visible after each redraw.
            CurRootNode.Expand();
        }

        /// <summary>
        /// Follows Parent links until a node without a parent, so it works from any depth.
        /// </summary>
        private TreeNode GetRoot(TreeNode node)
        {
            for (; node.Parent != null; node = node.Parent)
            { }
            return node;
        }

        /// <summary>
        /// Repaints every cell, highlighting row RowI from column CellOffset for CellCount columns.
        /// For a 3-bit block at offset 4, that is columns 4 to 6, headed 11 to 9. Out-of-range
        /// arguments return before any repaint, so old highlights stay. A count of 0 highlights
        /// nothing, which clears the grid.
        /// </summary>
        private void HighlightCells(uint RowI, uint CellOffset, uint CellCount)
        {
            if (RowI >= dgvEEPROM.RowCount || CellOffset + CellCount > dgvEEPROM.ColumnCount)
            {
                return;
            }
            for (int i = 0; i < dgvEEPROM.RowCount; i++)
            {
                for (int j = 0; j < dgvEEPROM.Rows[i].Cells.Count; j++)
                {
                    if ((i == RowI) && (j >= CellOffset) && (j < (CellOffset + CellCount)))
                    {
                        dgvEEPROM.Rows[i].Cells[j].Style.BackColor = CellHighLight;
                    }
                    else
                    {
                        dgvEEPROM.Rows[i].Cells[j].Style.BackColor = CellBackGround;
                    }
                }
            }
        }

        /// <summary>
        /// Sums 2^i for i below Bits, giving 2^Bits - 1: 4 gives 15 and 0 gives 0. Working in
        /// double keeps 32 bits representable as 4294967295 before the cast to uint.
        /// </summary>
        private double GetMaximum(uint Bits)
        {
            double Max = 0;
            for (int i = 0; i < Bits; i++)
            {
                Max += System.Math.Pow(2, i);
            }
            return Max;
        }

        /// <summary>
        /// An unknown block name writes nothing. A Locked block throws before any change. A value
        /// above the field maximum is clamped, and the clamped value reaches the caller through
        /// ref: a 3-bit field given 10 stores 7.
        /// </summary>
        private void SetBlock(ref uint Data, string BlockName)
        {
            MemoryBlock CurBlock = CurDisplMem.FindBlock(BlockName);
            if (CurBlock != null)
            {
                if (CurBlock.BlockType == MemoryBlock.eBlockType.Locked)
                {
                    throw new LoggedException("Can not write precal area");
                }
                uint mask = (uint)GetMaximum(CurBlock.Length);
                if (Data > mask)
                {
                    Data = mask;
                }
                CurDisplMem.WriteValue(BlockName, Data);
            }
        }

        /// <summary>
        /// A line is refused as a whole if any of its blocks is Locked, even when the changed bits
        /// lie elsewhere. An address not present in the memory passes.
        /// </summary>
        private void CheckMemLine(uint Address)
        {
            foreach (MemoryLine MemLine in CurDisplMem.MemoryContent)
            {
                if (MemLine.Address == Address)
                {
                    foreach (MemoryBlock block in MemLine.MemLine)
                    {
                        if (block.BlockType == MemoryBlock.eBlockType.Locked)
                        {
                            throw new LoggedException("Can not write precal area");
                        }
                    }
                    // Only the first line with a matching address is examined.
                    break;
                }
            }
        }

        private void SetMemLine(ref uint Data, string CurNodeText)
        {
            // The node text is "Address " plus the number. Non-numeric text makes uint.Parse
            // throw, which SetData catches.
            uint CurAddr = uint.Parse(CurNodeText.Replace(AddressStr, ""));
            // The Locked check runs before clamping, so a refused line leaves Data unchanged.
            CheckMemLine(CurAddr);
            // Clamps to the full line width, e.g. 65535 when LineBitSize is 16.
            uint mask = (uint)GetMaximum(CurDisplMem.LineBitSize);
            if (Data > mask)
            {
                Data = mask;
            }
            CurDisplMem.SetMemoryLine(CurAddr, Data);
        }

        /// <summary>
        /// Dispatches on the selected node. The root writes nothing, an address node writes the
        /// whole line, and any other child is treated as a block name. Returns the value actually
        /// stored after clamping, which the text box handlers display.
        /// </summary>
        private uint SetData(uint Data)
        {            
            TreeNode CurNode = tvEEPROM.SelectedNode;

            try
            {
                if (CurNode != null)
                {
                    if (CurNode.Parent != null)
                    {
                        if (CurNode.Text.StartsWith(AddressStr))
                        {
                            SetMemLine(ref Data, CurNode.Text);
                        }
                        else
                        {
                            SetBlock(ref Data, CurNode.Text);
                        }
                    }
                    

                    // Block names CAM0 and CAM1 also trigger ChangeMemMap and a full tree rebuild,
                    // which clears and recreates every node.
                    if (CurNode.Text == "CAM0" || CurNode.Text == "CAM1")
                    {
                        ChangeMemMap();
                        PupulateTreeView();
                    }
                    // Redraws the grid after any write so the bit columns match the memory.
                    LoadMemoryContent();
                }
            }
            catch (System.Exception Ex)
            {
                // Refused writes such as Locked ones end here. Data is returned as far as it was
                // clamped, and the caller displays it.
                MessageBox.Show(Ex.Message);
            }
            return Data;
        }
        private void ChangeMemMap()
        {
        }

        /// <summary>
        /// Also called directly by the text box Leave handlers to refresh the display. The root
        /// node clears highlights and both boxes. A node from a different root reloads the grid. An
        /// address node shows its whole line, and any other child is looked up by name across all
        /// lines.
        /// </summary>
        private void tvEEPROM_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node == null)
            {
                return;
            }

            TreeNode Root = GetRoot(e.Node);
            if (Root == e.Node)
            {
                
                HighlightCells(0, 0, 0);
                tbHex.Text = "";
                tbDec.Text = "";
            }
            if (Root != CurRootNode)
            {
                CurRootNode = Root;
                LoadMemoryContent();
            }
            if (Root != e.Node)
            {
                if (e.Node.Text.StartsWith(AddressStr))
                {
                    uint Row = uint.Parse(e.Node.Text.Replace(AddressStr, ""));
                    HighlightCells(Row, 0, (uint)dgvEEPROM.ColumnCount);
                    uint Data = CurDisplMem.GetMemoryLine(Row);
                    tbDec.Text = Data.ToString();
                    // The x4 format pads to at least four digits, so 26 shows as "0x001A".
                    tbHex.Text = "0x" + string.Format("{0:x4}", Data).ToUpper();
                }
                else
                {
                    foreach (MemoryLine MemLine in CurDisplMem.MemoryContent)
                    {
                        // Offsets restart at column 0 for each line; blocks occupy consecutive
                        // columns from the left in MemLine order. If a name appears more than
                        // once, the boxes end up showing its last match.
                        uint cur_pos = 0;
                        foreach (MemoryBlock MemBlock in MemLine.MemLine)
                        {
                            if (MemBlock.Name == e.Node.Text)
                            {
                                HighlightCells(MemLine.Address, cur_pos, MemBlock.Length);
                                tbDec.Text = MemBlock.Value.ToString();
                                tbHex.Text = "0x" + string.Format("{0:x4}", MemBlock.Value).ToUpper();
                            }
                            cur_pos += MemBlock.Length;
                        }
                    }
                }
            }
        }

        private void dgvEEPROM_SelectionChanged(object sender, EventArgs e)
        {
            // Dropping the grid's own selection keeps its selection color from hiding the field
            // highlight. Clearing the rows leaves no current cell.
            if (dgvEEPROM.CurrentCell != null)
            {
                dgvEEPROM.CurrentCell.Selected = false;
            }
        }

        private void bBurn_Click(object sender, EventArgs e)
        {
            // Sends newEEPDev for the sensor chosen in the combo box. Only the returned flag
            // decides which message appears.
            if (mDevice.burnEEPROM(selectedSensor, newEEPDev))
            {
                MessageBox.Show("Finished Burning EEPROM",
                                "Succes",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("Failed to burn EEPROM",
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }    
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void tbHex_Leave(object sender, EventArgs e)
        {
            // Modified is true only after the user changes the text, so focus leaving an untouched
            // box writes nothing.
            if (CurDisplMem != null && tbHex.Modified)
            {
                // The prefix is removed because NumberStyles.HexNumber does not accept "0x".
                string HexText = tbHex.Text.Replace("0x","");
                uint Data = 0;
                if (uint.TryParse(HexText, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out Data))
                {
                    Data = SetData(Data);
                    tbHex.Text = "0x" + string.Format("{0:x4}", Data);
                }                
                // Reselecting rewrites both boxes from memory, so rejected or unparsable input is
                // replaced by the stored value. A null selected node makes the call return at
                // once.
                tvEEPROM_AfterSelect(sender, new TreeViewEventArgs(tvEEPROM.SelectedNode));                
                // Reset so a later Leave without edits does not write again.
                tbHex.Modified = false;
            }
        }

        private void tbHex_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (13) commits through the same path as leaving the box; Escape (27) closes the
            // form.
            if (e.KeyChar == 13)
            {
                tbHex_Leave(sender, e);
            }
            if (e.KeyChar == 27)
            {
                Close();
            }
        }

        private void tbDec_Leave(object sender, EventArgs e)
        {
            // Same flow as tbHex_Leave, but parses plain decimal text.
            if (CurDisplMem != null && tbDec.Modified)
            {
                uint Data = 0;
                if (uint.TryParse(tbDec.Text, out Data))
                {
                    Data = SetData(Data);
                    tbDec.Text = Data.ToString();
                }
                tvEEPROM_AfterSelect(sender, new TreeViewEventArgs(tvEEPROM.SelectedNode));
                tbDec.Modified = false;
            }
        }

        private void tbDec_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                tbDec_Leave(sender, e);
            }
            if (e.KeyChar == 27)
            {
                Close();
            }
        }

        /// <summary>
        /// Shared Escape handler wired to the grid, the tree, Burn and Cancel.
        /// </summary>
        private void EEPMap_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 27)
            {
                Close();
            }
        }

        private void bRead_Click(object sender, EventArgs e)
        {
            // Rereads the chosen sensor, discarding edits that were not burned.
            newEEPDev = mDevice.readEEPROM(selectedSensor);
            PupulateTreeView();
        }

        private void bStore_Click(object sender, EventArgs e)
        {
            // Does nothing when no image is loaded. The serializer is built from the runtime type,
            // and write errors are only reported.
            if (newEEPDev != null)
            {
                SaveFileDialog ConfigFileSave = new SaveFileDialog();
                ConfigFileSave.Filter = cEEPROMConfigFileFilter;
                ConfigFileSave.FilterIndex = 0;

                if (ConfigFileSave.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        System.Xml.Serialization.XmlSerializer XmlFile = new System.Xml.Serialization.XmlSerializer(newEEPDev.GetType());
                        using (System.IO.TextWriter tw = new System.IO.StreamWriter(ConfigFileSave.FileName))
                        {
                            XmlFile.Serialize(tw, newEEPDev);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Cannot write Eeprom configuration to text file:\n" + ex.Message, "Cannot Write File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void bLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog ConfigFileOpen = new OpenFileDialog();
            ConfigFileOpen.Filter = cEEPROMConfigFileFilter;
            ConfigFileOpen.FilterIndex = 0;

            if (ConfigFileOpen.ShowDialog() == DialogResult.OK)
            {
                System.IO.Stream EEPROMMapStream = null;
                // If opening or deserializing fails, XMLMemory remains this object built from
                // newEEPDev, and the finally block still copies its lines.
                Memory XMLMemory = new Memory(newEEPDev);
                try
                {
                    EEPROMMapStream = ConfigFileOpen.OpenFile();
                    System.Xml.Serialization.XmlSerializer XmlFile = new System.Xml.Serialization.XmlSerializer(XMLMemory.GetType());
                    XMLMemory = (Memory)XmlFile.Deserialize(EEPROMMapStream);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Cannot load file:\n" + ex.Message, "Cannot Load File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    if (EEPROMMapStream != null)
                    {
                        EEPROMMapStream.Close();
                    }

                    newEEPDev.SetMemoryLine(0, XMLMemory.GetMemoryLine(0));
                    newEEPDev.SetMemoryLine(1, XMLMemory.GetMemoryLine(1));
                    foreach (MemoryLine MemLine in XMLMemory.MemoryContent)
                    {
                        newEEPDev.SetMemoryLine(MemLine.Address, MemLine.GetLine());
                    }
                    
                    
                    // Rebuilds the tree so the grid and nodes reflect the copied lines.
                    PupulateTreeView();
                }
            }
        }

        private void bUnlock_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the password form closes. The Unlock button starts hidden.
            EnterPassword epwd = new EnterPassword();            
            epwd.ShowDialog();
            // Only a mismatch with cUnlockPassword produces any action here.
            if (epwd.Password != cUnlockPassword)
            {
                MessageBox.Show("Wrong password! Unlock sequence aborted");
            }            
        }

        private void dgvEEPROM_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void cbSensorSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped while mDevice is null, which is the case during construction.
            if(mDevice != null)
            {
                selectedSensor = (byte)cbSensorSelect.SelectedIndex;
                newEEPDev = mDevice.readEEPROM(selectedSensor);
                PupulateTreeView();
            }
        }

        /// <summary>
        /// Disposes the components container, which holds the tooltip, before the base form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the tree on the left, the read-only single-select bit grid in the middle with
        /// columns ordered 15 down to 0, the value boxes and the sensor combo on the right, and the
        /// buttons below. It also wires every event handler used above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle alternatingStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle column15Style = new DataGridViewCellStyle();
            DataGridViewCellStyle column14Style = new DataGridViewCellStyle();
            DataGridViewCellStyle column13Style = new DataGridViewCellStyle();
            DataGridViewCellStyle column12Style = new DataGridViewCellStyle();
            DataGridViewCellStyle column11Style = new DataGridViewCellStyle();
            DataGridViewCellStyle column10Style = new DataGridViewCellStyle();
            DataGridViewCellStyle column9Style = new DataGridViewCellStyle();
            DataGridViewCellStyle column8Style = new DataGridViewCellStyle();
            DataGridViewCellStyle column7Style = new DataGridViewCellStyle();
            DataGridViewCellStyle column6Style = new DataGridViewCellStyle();
            DataGridViewCellStyle column5Style = new DataGridViewCellStyle();
            DataGridViewCellStyle column4Style = new DataGridViewCellStyle();
            DataGridViewCellStyle column3Style = new DataGridViewCellStyle();
            DataGridViewCellStyle column2Style = new DataGridViewCellStyle();
            DataGridViewCellStyle column1Style = new DataGridViewCellStyle();
            DataGridViewCellStyle column0Style = new DataGridViewCellStyle();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.dgvEEPROM = new DataGridView();
            this.Column15 = new DataGridViewTextBoxColumn();
            this.Column14 = new DataGridViewTextBoxColumn();
            this.Column13 = new DataGridViewTextBoxColumn();
            this.Column12 = new DataGridViewTextBoxColumn();
            this.Column11 = new DataGridViewTextBoxColumn();
            this.Column10 = new DataGridViewTextBoxColumn();
            this.Column9 = new DataGridViewTextBoxColumn();
            this.Column8 = new DataGridViewTextBoxColumn();
            this.Column7 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column0 = new DataGridViewTextBoxColumn();
            this.tvEEPROM = new TreeView();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.label1 = new Label();
            this.label2 = new Label();
            this.tbHex = new TextBox();
            this.tbDec = new TextBox();
            this.cbSensorSelect = new ComboBox();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.bBurn = new Button();
            this.bRead = new Button();
            this.bLoad = new Button();
            this.bStore = new Button();
            this.bUnlock = new Button();
            this.bCancel = new Button();
            this.ttEEPMap = new ToolTip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEEPROM)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();

            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 26.45051F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 73.54948F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 177F));
            this.tableLayoutPanel1.Controls.Add(this.dgvEEPROM, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.tvEEPROM, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 1, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 7.159904F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 92.8401F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(726, 498);
            this.tableLayoutPanel1.TabIndex = 5;

            this.dgvEEPROM.AllowUserToAddRows = false;
            this.dgvEEPROM.AllowUserToDeleteRows = false;
            this.dgvEEPROM.AllowUserToResizeColumns = false;
            this.dgvEEPROM.AllowUserToResizeRows = false;
            alternatingStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgvEEPROM.AlternatingRowsDefaultCellStyle = alternatingStyle;
            this.dgvEEPROM.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dgvEEPROM.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvEEPROM.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvEEPROM.BackgroundColor = Color.White;
            this.dgvEEPROM.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            this.dgvEEPROM.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.HighlightText;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dgvEEPROM.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgvEEPROM.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvEEPROM.Columns.AddRange(new DataGridViewColumn[] {
                this.Column15,
                this.Column14,
                this.Column13,
                this.Column12,
                this.Column11,
                this.Column10,
                this.Column9,
                this.Column8,
                this.Column7,
                this.Column6,
                this.Column5,
                this.Column4,
                this.Column3,
                this.Column2,
                this.Column1,
                this.Column0});
            defaultStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            defaultStyle.BackColor = SystemColors.Window;
            defaultStyle.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            defaultStyle.ForeColor = SystemColors.ControlText;
            defaultStyle.SelectionBackColor = SystemColors.Highlight;
            defaultStyle.SelectionForeColor = SystemColors.HighlightText;
            defaultStyle.WrapMode = DataGridViewTriState.False;
            this.dgvEEPROM.DefaultCellStyle = defaultStyle;
            this.dgvEEPROM.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.dgvEEPROM.Location = new Point(148, 35);
            this.dgvEEPROM.MultiSelect = false;
            this.dgvEEPROM.Name = "dgvEEPROM";
            this.dgvEEPROM.ReadOnly = true;
            this.dgvEEPROM.RowHeadersVisible = false;
            this.dgvEEPROM.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            rowsStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgvEEPROM.RowsDefaultCellStyle = rowsStyle;
            this.dgvEEPROM.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dgvEEPROM.Size = new Size(397, 417);
            this.dgvEEPROM.TabIndex = 2;
            this.dgvEEPROM.CellContentClick += new DataGridViewCellEventHandler(this.dgvEEPROM_CellContentClick);
            this.dgvEEPROM.SelectionChanged += new EventHandler(this.dgvEEPROM_SelectionChanged);
            this.dgvEEPROM.KeyPress += new KeyPressEventHandler(this.EEPMap_KeyPress);

            this.Column15.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            column15Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column15.DefaultCellStyle = column15Style;
            this.Column15.HeaderText = "15";
            this.Column15.MinimumWidth = 24;
            this.Column15.Name = "Column15";
            this.Column15.ReadOnly = true;
            this.Column15.SortMode = DataGridViewColumnSortMode.NotSortable;

            this.Column14.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            column14Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column14.DefaultCellStyle = column14Style;
            this.Column14.HeaderText = "14";
            this.Column14.MinimumWidth = 24;
            this.Column14.Name = "Column14";
            this.Column14.ReadOnly = true;
            this.Column14.SortMode = DataGridViewColumnSortMode.NotSortable;

            this.Column13.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            column13Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column13.DefaultCellStyle = column13Style;
            this.Column13.HeaderText = "13";
            this.Column13.MinimumWidth = 24;
            this.Column13.Name = "Column13";
            this.Column13.ReadOnly = true;
            this.Column13.SortMode = DataGridViewColumnSortMode.NotSortable;

            this.Column12.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            column12Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column12.DefaultCellStyle = column12Style;
            this.Column12.HeaderText = "12";
            this.Column12.MinimumWidth = 24;
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            this.Column12.SortMode = DataGridViewColumnSortMode.NotSortable;

            this.Column11.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            column11Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column11.DefaultCellStyle = column11Style;
            this.Column11.HeaderText = "11";
            this.Column11.MinimumWidth = 24;
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            this.Column11.SortMode = DataGridViewColumnSortMode.NotSortable;

            this.Column10.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            column10Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column10.DefaultCellStyle = column10Style;
            this.Column10.HeaderText = "10";
            this.Column10.MinimumWidth = 24;
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            this.Column10.SortMode = DataGridViewColumnSortMode.NotSortable;

            this.Column9.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            column9Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column9.DefaultCellStyle = column9Style;
            this.Column9.HeaderText = "9";
            this.Column9.MinimumWidth = 24;
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.SortMode = DataGridViewColumnSortMode.NotSortable;

            this.Column8.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            column8Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column8.DefaultCellStyle = column8Style;
            this.Column8.HeaderText = "8";
            this.Column8.MinimumWidth = 24;
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.SortMode = DataGridViewColumnSortMode.NotSortable;

            this.Column7.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            column7Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column7.DefaultCellStyle = column7Style;
            this.Column7.HeaderText = "7";
            this.Column7.MinimumWidth = 24;
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.SortMode = DataGridViewColumnSortMode.NotSortable;

            this.Column6.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            column6Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column6.DefaultCellStyle = column6Style;
            this.Column6.HeaderText = "6";
            this.Column6.MinimumWidth = 24;
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.SortMode = DataGridViewColumnSortMode.NotSortable;

            this.Column5.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            column5Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column5.DefaultCellStyle = column5Style;
            this.Column5.HeaderText = "5";
            this.Column5.MinimumWidth = 24;
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.SortMode = DataGridViewColumnSortMode.NotSortable;

            this.Column4.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            column4Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column4.DefaultCellStyle = column4Style;
            this.Column4.HeaderText = "4";
            this.Column4.MinimumWidth = 24;
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.SortMode = DataGridViewColumnSortMode.NotSortable;

            this.Column3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            column3Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column3.DefaultCellStyle = column3Style;
            this.Column3.HeaderText = "3";
            this.Column3.MinimumWidth = 24;
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.SortMode = DataGridViewColumnSortMode.NotSortable;

            this.Column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            column2Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column2.DefaultCellStyle = column2Style;
            this.Column2.HeaderText = "2";
            this.Column2.MinimumWidth = 24;
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = DataGridViewColumnSortMode.NotSortable;

            this.Column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            column1Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column1.DefaultCellStyle = column1Style;
            this.Column1.HeaderText = "1";
            this.Column1.MinimumWidth = 24;
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = DataGridViewColumnSortMode.NotSortable;

            this.Column0.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            column0Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column0.DefaultCellStyle = column0Style;
            this.Column0.HeaderText = "0";
            this.Column0.MinimumWidth = 24;
            this.Column0.Name = "Column0";
            this.Column0.ReadOnly = true;
            this.Column0.SortMode = DataGridViewColumnSortMode.NotSortable;

            this.tvEEPROM.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.tvEEPROM.Location = new Point(3, 35);
            this.tvEEPROM.Name = "tvEEPROM";
            this.tvEEPROM.Size = new Size(139, 417);
            this.tvEEPROM.TabIndex = 4;
            this.tvEEPROM.AfterSelect += new TreeViewEventHandler(this.tvEEPROM_AfterSelect);
            this.tvEEPROM.KeyPress += new KeyPressEventHandler(this.EEPMap_KeyPress);

            this.tableLayoutPanel2.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label2, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.tbHex, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.tbDec, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.cbSensorSelect, 0, 5);
            this.tableLayoutPanel2.Location = new Point(548, 32);
            this.tableLayoutPanel2.Margin = new Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 7;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new Size(178, 423);
            this.tableLayoutPanel2.TabIndex = 4;

            this.label1.AutoSize = true;
            this.label1.Location = new Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(68, 14);
            this.label1.TabIndex = 4;
            this.label1.Text = "Hexadecimal";

            this.label2.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new Point(3, 40);
            this.label2.Name = "label2";
            this.label2.Size = new Size(172, 14);
            this.label2.TabIndex = 5;
            this.label2.Text = "Decimal";
            this.label2.TextAlign = ContentAlignment.BottomLeft;

            this.tbHex.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.tbHex.Location = new Point(3, 17);
            this.tbHex.Name = "tbHex";
            this.tbHex.Size = new Size(172, 20);
            this.tbHex.TabIndex = 6;
            this.tbHex.KeyPress += new KeyPressEventHandler(this.tbHex_KeyPress);
            this.tbHex.Leave += new EventHandler(this.tbHex_Leave);

            this.tbDec.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.tbDec.Location = new Point(3, 57);
            this.tbDec.Name = "tbDec";
            this.tbDec.Size = new Size(172, 20);
            this.tbDec.TabIndex = 7;
            this.tbDec.KeyPress += new KeyPressEventHandler(this.tbDec_KeyPress);
            this.tbDec.Leave += new EventHandler(this.tbDec_Leave);

            this.cbSensorSelect.Dock = DockStyle.Fill;
            this.cbSensorSelect.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSensorSelect.FormattingEnabled = true;
            this.cbSensorSelect.Items.AddRange(new object[] {
                "Sensor 1",
                "Sensor 2",
                "Sensor 3"});
            this.cbSensorSelect.Location = new Point(3, 83);
            this.cbSensorSelect.Name = "cbSensorSelect";
            this.cbSensorSelect.Size = new Size(172, 22);
            this.cbSensorSelect.TabIndex = 8;
            this.cbSensorSelect.SelectedIndexChanged += new EventHandler(this.cbSensorSelect_SelectedIndexChanged);

            this.flowLayoutPanel1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.bBurn);
            this.flowLayoutPanel1.Controls.Add(this.bRead);
            this.flowLayoutPanel1.Controls.Add(this.bLoad);
            this.flowLayoutPanel1.Controls.Add(this.bStore);
            this.flowLayoutPanel1.Controls.Add(this.bUnlock);
            this.flowLayoutPanel1.Controls.Add(this.bCancel);
            this.flowLayoutPanel1.Location = new Point(145, 455);
            this.flowLayoutPanel1.Margin = new Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(403, 43);
            this.flowLayoutPanel1.TabIndex = 6;

            this.bBurn.AutoSize = true;
            this.bBurn.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.bBurn.BackColor = SystemColors.Control;
            this.bBurn.Location = new Point(0, 0);
            this.bBurn.Margin = new Padding(0);
            this.bBurn.MinimumSize = new Size(62, 42);
            this.bBurn.Name = "bBurn";
            this.bBurn.Size = new Size(62, 42);
            this.bBurn.TabIndex = 1;
            this.bBurn.Text = "Burn \r\nEeprom";
            this.bBurn.UseVisualStyleBackColor = false;
            this.bBurn.Click += new EventHandler(this.bBurn_Click);
            this.bBurn.KeyPress += new KeyPressEventHandler(this.EEPMap_KeyPress);

            this.bRead.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.bRead.BackColor = SystemColors.Control;
            this.bRead.Location = new Point(62, 0);
            this.bRead.Margin = new Padding(0);
            this.bRead.MinimumSize = new Size(62, 42);
            this.bRead.Name = "bRead";
            this.bRead.Size = new Size(62, 42);
            this.bRead.TabIndex = 2;
            this.bRead.Text = "Read Eeprom";
            this.bRead.UseVisualStyleBackColor = false;
            this.bRead.Click += new EventHandler(this.bRead_Click);

            this.bLoad.AutoSize = true;
            this.bLoad.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.bLoad.BackColor = SystemColors.Control;
            this.bLoad.Location = new Point(124, 0);
            this.bLoad.Margin = new Padding(0);
            this.bLoad.MinimumSize = new Size(62, 42);
            this.bLoad.Name = "bLoad";
            this.bLoad.Size = new Size(62, 42);
            this.bLoad.TabIndex = 4;
            this.bLoad.Text = "Load";
            this.bLoad.UseVisualStyleBackColor = false;
            this.bLoad.Click += new EventHandler(this.bLoad_Click);

            this.bStore.AutoSize = true;
            this.bStore.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.bStore.BackColor = SystemColors.Control;
            this.bStore.Location = new Point(186, 0);
            this.bStore.Margin = new Padding(0);
            this.bStore.MinimumSize = new Size(62, 42);
            this.bStore.Name = "bStore";
            this.bStore.Size = new Size(62, 42);
            this.bStore.TabIndex = 5;
            this.bStore.Text = "Store";
            this.bStore.UseVisualStyleBackColor = false;
            this.bStore.Click += new EventHandler(this.bStore_Click);

            this.bUnlock.AutoSize = true;
            this.bUnlock.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.bUnlock.BackColor = SystemColors.Control;
            this.bUnlock.Location = new Point(248, 0);
            this.bUnlock.Margin = new Padding(0);
            this.bUnlock.MinimumSize = new Size(62, 42);
            this.bUnlock.Name = "bUnlock";
            this.bUnlock.Size = new Size(62, 42);
            this.bUnlock.TabIndex = 6;
            this.bUnlock.Text = "Unlock";
            this.bUnlock.UseVisualStyleBackColor = false;
            this.bUnlock.Visible = false;
            this.bUnlock.Click += new EventHandler(this.bUnlock_Click);

            this.bCancel.AutoSize = true;
            this.bCancel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.bCancel.BackColor = SystemColors.Control;
            this.bCancel.Location = new Point(310, 0);
            this.bCancel.Margin = new Padding(0);
            this.bCancel.MinimumSize = new Size(62, 42);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new Size(62, 42);
            this.bCancel.TabIndex = 3;
            this.bCancel.Text = "Cancel";
            this.bCancel.UseVisualStyleBackColor = false;
            this.bCancel.Click += new EventHandler(this.bCancel_Click);
            this.bCancel.KeyPress += new KeyPressEventHandler(this.EEPMap_KeyPress);

            this.AutoScaleDimensions = new SizeF(6F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.ClientSize = new Size(726, 498);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.MinimumSize = new Size(734, 525);
            this.Name = "EEPMap";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Eeprom Mapping";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEEPROM)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
