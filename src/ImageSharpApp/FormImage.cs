using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ImageSharp;
using ImageSharp.Images;
using ImageSharpApp.AlgProcessor;
using ImageSharp.Detections.HoughTransforms;
using System.Collections.Generic;

namespace ImageSharpApp
{
    /// <summary>
    /// Represents a form for images.
    /// </summary>
    internal class FormImage : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private System.Windows.Forms.PictureBox imageBox;

        /// <summary>
        /// The image being displayed. It may be one of the imgList entries, or a working state
        /// ahead of the whole history that is not in the list.
        /// </summary>
        private IImage img;
        /// <summary>
        /// Undo and redo history. Entries are located by IndexOf against img.
        /// </summary>
        private ArrayList imgList = new ArrayList();
        private ProcessController controller;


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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormImage));
            this.imageBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.imageBox)).BeginInit();
            this.SuspendLayout();
            // 
            // imageBox
            // 
            this.imageBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageBox.Location = new System.Drawing.Point(0, 0);
            this.imageBox.Name = "imageBox";
            this.imageBox.Size = new System.Drawing.Size(292, 266);
            this.imageBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imageBox.TabIndex = 0;
            this.imageBox.TabStop = false;
            // 
            // FormImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.imageBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormImage";
            this.Text = "FormImage";
            ((System.ComponentModel.ISupportInitialize)(this.imageBox)).EndInit();
            this.ResumeLayout(false);
        }


        /// <summary>
        /// Gets the image to display in the form.
        /// </summary>
        public IImage Img
        {
            get { return img; }
        }


        /// <summary>
        /// Gets the image history list, containing consecutive processed images of this form's image.
        /// </summary>
        public ArrayList ImgList
        {
            get { return imgList; }
        }


        /// <summary>
        /// Gets the algorithm processor of this form.
        /// </summary>
        public ProcessController Controller
        {
            get { return controller; }
        }


        /// <summary>
        /// Initializes a new instance of the FormImage class.
        /// </summary>
        /// <param name="img">The image for this form.</param>
        public FormImage(IImage img)
        {
            // Must run first, because FitFormToImage and ShowImage use imageBox, which is created
            // here.
            InitializeComponent();
            this.img = img;

            FitFormToImage();
            ShowImage();
            controller = new ProcessController(this);
        }


        /// <summary>
        /// Converts the form's image to a gray image, if it is not already.
        /// </summary>
        public void MakeGrayImg()
        {
            if (img is ImageColor)
            {
                img = new ImageGray((ImageColor)img);
            }
            else if (img is ImageComplex)
            {
                img = new ImageGray((ImageComplex)img);
            }
            ShowImage();
        }


        /// <summary>
        /// Displays the image in this form.
        /// </summary>
        public void ShowImage()
        {
            // Converts the image to a new bitmap on every call, so call this again after any
            // change to img. The bitmap shown before is released.
            Image shown = imageBox.Image;
            imageBox.Image = img.ToBitmap();
            shown?.Dispose();
        }


        /// <summary>
        /// Fits the form's size to the size of the image.
        /// </summary>
        public void FitFormToImage()
        {
            // The picture box fills the client area, so growing the form by the image-to-box
            // difference keeps borders and title bar intact.
            this.Height = this.Height + img.Height - imageBox.Height;
            this.Width = this.Width + img.Width - imageBox.Width;
        }


        /// <summary>
        /// Adds a clone of the current image, cut off any later history actions.
        /// </summary>
        public void AddImgCloneToList()
        {
            // If img is already a history entry, such as after an undo, it is swapped for a clone
            // so later edits do not change the stored entry.
            if (imgList.Contains(img))
            {
                img = img.Clone();
            }
            else
            {
                // Otherwise a snapshot is stored and img stays the working copy outside the list.
                imgList.Add(img.Clone());
            }
        }


        /// <summary>
        /// Restores the last image of the image history.
        /// </summary>
        /// <returns>True, when the previous image could be restored, otherwise false.</returns>
        public bool RestoreLastImgFromList()
        {
            int indexImg = imgList.IndexOf(img);
            if (indexImg != -1)
            {
                // Index 0 has no earlier image, so the method returns false.
                if (indexImg > 0)
                {
                    img = imgList.ToArray()[indexImg - 1] as IImage;
                    ShowImage();
                    return true;
                }
                return false;
            }
            else
            {
                // takes current image, which is ahead of all history images
                IImage temp = img; // save current state 
                // Expects at least one history entry, because an empty list makes this index -1.
                // The current state is appended so that redo can come back to it.
                img = imgList.ToArray()[imgList.Count - 1] as IImage; // go back to last image
                imgList.Add(temp); // add current state to the end of list
                ShowImage();
                return true;
            }
        }


        /// <summary>
        /// Restores the next image of the image history.
        /// </summary>
        /// <returns>True, when the next image could be restored, otherwise false.</returns>
        public bool RestoreNextImgFromList()
        {
            int indexImg = imgList.IndexOf(img);
            if (indexImg != -1)
            {
                if (indexImg < imgList.Count - 1)
                {
                    img = imgList.ToArray()[indexImg + 1] as IImage;
                    ShowImage();
                    // When redo reaches the last entry, that entry is removed, so img becomes a
                    // working state outside the list again, matching the undo branch that appended
                    // it.
                    if (indexImg + 1 == imgList.Count - 1)
                    {
                        imgList.Remove(img);
                    }
                    return true;
                }
                return false;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Cuts off image history from the current one to the brand new one.
        /// </summary>
        public void CutImgListOff()
        {
            if (imgList != null)
            {
                int indexImg = imgList.IndexOf(img);
                // Drops every entry after the current one, so a new edit starts a new branch. When
                // img is not in the list, nothing is removed.
                if (indexImg > -1 && indexImg < imgList.Count - 1)
                {
                    imgList.RemoveRange(indexImg + 1, imgList.Count - indexImg - 1);
                }
            }
        }
    }
}
