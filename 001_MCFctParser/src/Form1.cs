/*
 * Runs the scan from the window: Start parses megacad.h in the header folder with ParseHeader,
 * then hands its names to ParseSource. ParseSource scans the .cpp files below the source folder
 * and reports progress to the status label. The resulting counts become list rows, and each row's
 * third column shows an icon for whether CMegaInterface has a method of the same name. Both paths
 * are restored from IniClass at construction and saved on closing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using MegaDotNet;

namespace MCFctParser
{
    public partial class Form1 : Form
    {
        public IniClass iniClass;
        /// <summary>
        /// Methods of CMegaInterface, read once by reflection; left null if that lookup throws.
        /// </summary>
        private MemberInfo[] minfos;

        public Form1()
        {
            InitializeComponent();
            // Start stays off until both boxes hold text; filling them below fires TextChanged,
            // which re-evaluates it.
            buttonBrowse.Enabled = false;
            SetStatusLabelText("");
            iniClass = new IniClass();
            if(iniClass.ReadIni())
            {
                textBoxHeader.Text = iniClass.header;
                textBoxSearchPath.Text = iniClass.search;
            }
            SetHeaderWidth();

            try
            {
                minfos = typeof(CMegaInterface).FindMembers(MemberTypes.Method, BindingFlags.Static | BindingFlags.Public | BindingFlags.Instance, null, null);
            }
            catch
            {
                MessageBox.Show("Member von CMegaInterface nicht gelesen");
            }
        }

        private void SetHeaderWidth()
        {
            foreach(ColumnHeader header in listViewFkt.Columns)
            {
                // A width of -2 lets the ListView size the column automatically; this is redone
                // after every fill.
                header.Width = -2;
            }
        }

        /// <summary>
        /// Starts the picker at the typed path if there is one and changes the text only when the
        /// dialog is confirmed; the search-path button works the same way.
        /// </summary>
        private void buttonHeader_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fd = new FolderBrowserDialog();
            if(!String.IsNullOrEmpty(textBoxHeader.Text))
            {
                fd.SelectedPath = textBoxHeader.Text;
            }
            DialogResult dr = fd.ShowDialog();
            if(dr == DialogResult.OK)
            {
                textBoxHeader.Text = fd.SelectedPath;
            }
        }

        private void buttonSearchPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fd = new FolderBrowserDialog();
            if (!String.IsNullOrEmpty(textBoxSearchPath.Text))
            {
                fd.SelectedPath = textBoxSearchPath.Text;
            }
            DialogResult dr = fd.ShowDialog();
            if (dr == DialogResult.OK)
            {
                textBoxSearchPath.Text = fd.SelectedPath;
            }
        }

        private void textBoxHeader_TextChanged(object sender, EventArgs e)
        {
            buttonBrowse.Enabled = EnableBrowseButton();
        }

        /// <summary>
        /// Only checks for non-empty text; whether the folders exist is left to the parsers.
        /// </summary>
        private bool EnableBrowseButton()
        {
            bool noHeader = String.IsNullOrEmpty(textBoxHeader.Text);
            bool noSearchPath = String.IsNullOrEmpty(textBoxSearchPath.Text);
            return ((!noHeader) && (!noSearchPath));
        }

        private void textBoxSearchPath_TextChanged(object sender, EventArgs e)
        {
            buttonBrowse.Enabled = EnableBrowseButton();
        }

        /// <summary>
        /// Sub-item names; DrawSubItem uses ColDotNet to pick the cell that gets an icon instead of
        /// text.
        /// </summary>
        private static string ColName = "FName";
        private static string ColCount = "FCount";
        private static string ColDotNet = "FInDotNet";

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            ParseHeader ph = new ParseHeader();
            Cursor oldCursor = Cursor.Current;
            Cursor = Cursors.WaitCursor;
            listViewFkt.Items.Clear();
            // False, after a message box, when megacad.h is missing; the source scan is then
            // skipped and the list stays empty.
            bool ok = ph.Parse(textBoxHeader.Text);
            Cursor = oldCursor;
            Application.DoEvents();
            if (ok)
            {
                oldCursor = Cursor.Current;
                Cursor = Cursors.WaitCursor;
                Application.DoEvents();
                ParseSource ps = new ParseSource(ph);
                // Subscribed before Parse so each file's progress line reaches the status label.
                ps.UpdateOnForm1 += ps_UpdateOnForm1;
                ok = ps.Parse(textBoxSearchPath.Text);
                Cursor = oldCursor;
                if(ok)
                {
                   FillListView(ps.McFkts);
                   SetHeaderWidth();
                }
            }
            ph = null;
        }

        void ps_UpdateOnForm1(string obj)
        {
            SetStatusLabelText(obj);
        }

        private void FillListView(List<FktElement> list)
        {
            foreach(FktElement fe in list)
            {
                ListViewItem lvi = listViewFkt.Items.Add(fe.Name);
                lvi.Name = ColName;
                ListViewItem.ListViewSubItem si = lvi.SubItems.Add(fe.Count.ToString());
                si.Name = ColCount;
                // 1 or 0, kept in the third cell's Tag and used later as the image index.
                int found = FoundInDotNet(fe.Name);

                ListViewItem.ListViewSubItem si2 = lvi.SubItems.Add("");
                si2.Name = ColDotNet;
                si2.Tag = found;
            }
        }

        /// <summary>
        /// Exact, case-sensitive match against the reflected method names; overloads just repeat a
        /// name.
        /// </summary>
        private int FoundInDotNet(string p)
        {
            foreach (MemberInfo mi in minfos)
            {
                if(mi.Name == p)
                {
                    return 1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Saves the boxes even when they are empty; the result of WriteIni is ignored.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            iniClass.header = textBoxHeader.Text;
            iniClass.search = textBoxSearchPath.Text;
            iniClass.WriteIni();
        }

        public void SetStatusLabelText(string text)
        {
            toolStripStatusLabel1.Text = text;
        }
    
        private void listViewFkt_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            if(e.SubItem.Name == ColDotNet)
            {
                int idx = 0;
                if(e.SubItem.Tag != null)
                {
                    idx = Convert.ToInt16(e.SubItem.Tag);
                }
                // The cell is painted by hand: Tag 0 or 1 picks that image from imageList1, and a
                // missing Tag means 0. The image is shifted right by its own width, so a 16-pixel
                // image starts 16 pixels into the cell.
                e.DrawDefault = false;
                e.DrawBackground();

                Point pt = e.SubItem.Bounds.Location;
                pt.X += imageList1.Images[idx].Width;
                e.Graphics.DrawImage(imageList1.Images[idx], pt);
            }
            else
            {
                e.DrawDefault = true;
            }
        }

        private void listViewFkt_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // With OwnerDraw on, headers draw nothing unless they are told to use the default
            // drawing.
            e.DrawDefault = true;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(buttonHeader, "Der Pfad zur MEGACAD.H.");
            toolTip1.SetToolTip(buttonSearchPath, "Der Startpfad zu den Quellcode Dateien (*.cpp).\nUnterverzeichnisse werden auch durchsucht.");
            toolTip1.SetToolTip(buttonBrowse, "Starten der Durchsuchung");
        }
    }
}
