/*
 * Main MDI window that opens image files into FormImage children and applies operations to the
 * active child. The constructor adds an item for each IPAlgorithms value to one of four menus and
 * stores the value in the item's Tag. algorithmItem_Click passes that value to the active child's
 * Controller. Undo and redo call the child's history methods; their Enabled state is recomputed
 * each time the Edit menu opens. The undo, redo and algorithm handlers look up ActiveImageForm
 * afresh and do nothing when it is null.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ImageSharp.Images;

namespace ImageSharpApp
{
    /// <summary>
    /// The main window: an MDI container whose children are FormImage windows.
    /// </summary>
    internal class FormImgProc : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private MenuStrip menuStrip;
        private ToolStripMenuItem fileMenu;
        private ToolStripMenuItem openItem;
        private ToolStripMenuItem exitItem;
        private ToolStripMenuItem editMenu;
        private ToolStripMenuItem undoItem;
        private ToolStripMenuItem redoItem;
        private ToolStripMenuItem geoMenu;
        private ToolStripMenuItem grayMenu;
        private ToolStripMenuItem filterMenu;
        private ToolStripMenuItem edgesMenu;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip = new MenuStrip();
            this.openItem = new ToolStripMenuItem("&Open...", null, new EventHandler(this.openItem_Click), Keys.Control | Keys.O);
            this.exitItem = new ToolStripMenuItem("E&xit", null, new EventHandler(this.exitItem_Click));
            this.fileMenu = new ToolStripMenuItem("&File", null, this.openItem, this.exitItem);
            this.undoItem = new ToolStripMenuItem("&Undo", null, new EventHandler(this.undoItem_Click), Keys.Control | Keys.Z);
            this.redoItem = new ToolStripMenuItem("&Redo", null, new EventHandler(this.redoItem_Click), Keys.Control | Keys.Y);
            this.editMenu = new ToolStripMenuItem("&Edit", null, this.undoItem, this.redoItem);
            this.editMenu.DropDownOpening += new EventHandler(this.editMenu_DropDownOpening);
            this.geoMenu = new ToolStripMenuItem("&Geometry");
            this.grayMenu = new ToolStripMenuItem("G&ray Values");
            this.filterMenu = new ToolStripMenuItem("F&ilters");
            this.edgesMenu = new ToolStripMenuItem("E&dges");
            this.menuStrip.Items.AddRange(new ToolStripItem[] { this.fileMenu, this.editMenu, this.geoMenu, this.grayMenu, this.filterMenu, this.edgesMenu });
            // 
            // FormImgProc
            // 
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.menuStrip);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "FormImgProc";
            this.Text = "ImageSharp";
        }


        /// <summary>
        /// Initializes a new instance of the FormImgProc class.
        /// </summary>
        public FormImgProc()
        {
            InitializeComponent();

            // One item for each algorithm, grouped by the prefix of its name as the regions of
            // ProcessController group them.
            foreach (IPAlgorithms algo in Enum.GetValues(typeof(IPAlgorithms)))
            {
                string name = algo.ToString();
                // Prefixes are tested in order and the first match wins; a name starting with
                // "Edges" goes to edgesMenu, and a name matching none of the three prefixes goes
                // to grayMenu.
                ToolStripMenuItem menu = name.StartsWith("Geo") ? geoMenu
                    : name.StartsWith("Filter") ? filterMenu
                    : name.StartsWith("Edges") ? edgesMenu
                    : grayMenu;
                // Every algorithm item shares one handler, which tells the items apart by Tag
                // rather than by text.
                ToolStripMenuItem item = new ToolStripMenuItem(name, null, new EventHandler(this.algorithmItem_Click));
                item.Tag = algo;
                menu.DropDownItems.Add(item);
            }
        }


        /// <summary>
        /// Gets the active image window, or null when none is open.
        /// </summary>
        public FormImage ActiveImageForm
        {
            // The as cast yields null when no child is open and also when the active child is not
            // a FormImage.
            get { return this.ActiveMdiChild as FormImage; }
        }


        /// <summary>
        /// Reads an image file into a color image and shows it in a new image window.
        /// </summary>
        /// <param name="fileName">The image file.</param>
        /// <returns>The new image window.</returns>
        public FormImage OpenImage(string fileName)
        {
            ImageColor img;
            // The Bitmap is disposed as soon as ImageColor is built, which releases the file GDI+
            // keeps locked while the Bitmap is alive; img must not rely on bmp afterwards.
            using (Bitmap bmp = new Bitmap(fileName))
            {
                img = new ImageColor(bmp);
            }
            FormImage form = new FormImage(img);
            form.Text = Path.GetFileName(fileName);
            // MdiParent is set before Show so the window opens as a child inside this container.
            form.MdiParent = this;
            form.Show();
            return form;
        }


        #region EventHandlers

        private void openItem_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Images (*.bmp;*.png;*.jpg;*.gif;*.tif)|*.bmp;*.png;*.jpg;*.jpeg;*.gif;*.tif;*.tiff|All files (*.*)|*.*";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    OpenImage(dialog.FileName);
                }
            }
        }

        private void exitItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void editMenu_DropDownOpening(object sender, EventArgs e)
        {
            FormImage form = ActiveImageForm;
            // RestoreLastImgFromList expects at least one history entry.
            undoItem.Enabled = form != null && form.ImgList.Count > 0;
            // Redo is enabled for any active image window, without a history check.
            redoItem.Enabled = form != null;
        }

        private void undoItem_Click(object sender, EventArgs e)
        {
            FormImage form = ActiveImageForm;
            // The count is checked again because Enabled is only refreshed when the Edit menu
            // opens, so Ctrl+Z can reach this handler with a stale state after the active window
            // changes.
            if (form != null && form.ImgList.Count > 0)
            {
                form.RestoreLastImgFromList();
            }
        }

        private void redoItem_Click(object sender, EventArgs e)
        {
            FormImage form = ActiveImageForm;
            if (form != null)
            {
                form.RestoreNextImgFromList();
            }
        }

        private void algorithmItem_Click(object sender, EventArgs e)
        {
            FormImage form = ActiveImageForm;
            if (form != null)
            {
                // Tag holds the boxed IPAlgorithms value set in the constructor; the cast unboxes
                // it.
                form.Controller.Process((IPAlgorithms)((ToolStripItem)sender).Tag);
            }
        }

        #endregion EventHandlers
    }
}
