/*
 * Presents a tool-window dialog in which up to four clipboard-selection panes sit in a two-by-two
 * grid built from three nested SplitContainers, with an optional header-copy button above them.
 * The constructor links each pane back to the dialog and asks the active context control whether
 * the header strip appears. The caller then passes flags and holder controls to InitView. InitView
 * sets orientation and splitter positions, collapses the panels of unwanted panes, hands each
 * non-null holder its pane, and fixes the splitters. Init reopens every panel so the dialog can be
 * reused, and Escape or the Close button shuts it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorteRo.commonManagement;
using DorteRo.BaseControls;
using DorteRo.Properties;
using System.Drawing.Printing;
using System.Drawing.Design;
using System.Runtime.CompilerServices;

namespace DorteRo.commonGUI {
    /// <summary>
    /// Dialog offering up to four copy panes, one per quadrant of a custom view, plus an optional
    /// header-copy button. Call InitView after construction to lay out and bind the panes.
    /// </summary>
    public class ClipBoardForCustomView : Form {
        /// <summary>
        /// Holder controls for the four quadrants. InitView stores them even when it returns early,
        /// and any of them may be null.
        /// </summary>
        public BaseHolderControl holderTopLeft;
        public BaseHolderControl holderTopRight;
        public BaseHolderControl holderBottomLeft;
        public BaseHolderControl holderBottomRight;
        private IContainer components;
        private ImageList imageList1;
        /// <summary>
        /// Outer container: in horizontal mode its two panels are the top and bottom rows, and in
        /// vertical mode they are the left and right columns.
        /// </summary>
        public SplitContainer splitContainerPad;
        /// <summary>
        /// In horizontal mode this holds the top-left and top-right panes. In vertical mode it is
        /// the left column, with top-left above bottom-left.
        /// </summary>
        public SplitContainer splitContainerTop;
        /// <summary>
        /// In horizontal mode this holds the bottom-left and bottom-right panes. In vertical mode
        /// it is the right column, with top-right above bottom-right.
        /// </summary>
        public SplitContainer splitContainerBottom;
        private Button buttonClose;
        private ClipboardSelection clipboardSelectionTopLeft;
        private ClipboardSelection clipboardSelectionTopRight;
        private ClipboardSelection clipboardSelectionBottomLeft;
        private ClipboardSelection clipboardSelectionBottomRight;
        private Panel panelHeader;
        private Button buttonHeader;

        /// <summary>
        /// GetContextControl is queried here, so a context control must be available before this
        /// dialog is constructed.
        /// </summary>
        public ClipBoardForCustomView() {
            InitializeComponent();
            // Each selection pane is given a reference to this dialog.
            clipboardSelectionTopLeft.parentForm = this;
            clipboardSelectionTopRight.parentForm = this;
            clipboardSelectionBottomLeft.parentForm = this;
            clipboardSelectionBottomRight.parentForm = this;
            // The header panel is shown only when the active context control allows a header copy.
            // When hidden, the form shrinks by the panel's height (47) so no empty strip remains.
            // The bottom-anchored splitter area and Close button move up with it.
            panelHeader.Visible = CommonFunctions.main.executeManager.GetContextControl().CanByCopyToClipboard();
            if (!panelHeader.Visible) {
                Height -= panelHeader.Height;
            }
        }
        /// <summary>
        /// Reopens every collapsed panel. Run this before reusing the dialog, because InitView only
        /// collapses panels and never reopens one that has no matching branch.
        /// </summary>
        public void Init() {
            // Setting a flag to false never collapses the sibling panel, so after these six
            // assignments every panel is open, whatever an earlier InitView did.
            splitContainerPad.Panel1Collapsed = false;
            splitContainerPad.Panel2Collapsed = false;
            splitContainerTop.Panel1Collapsed = false;
            splitContainerTop.Panel2Collapsed = false;
            splitContainerBottom.Panel1Collapsed = false;
            splitContainerBottom.Panel2Collapsed = false;
        }
        /// <summary>
        /// Each bool asks for one quadrant's pane, each holder fills the pane at the same position,
        /// and itIsVertical chooses rows or columns. Call this once per showing, after Init when
        /// the dialog is reused.
        /// </summary>
        public void InitView(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight, BaseHolderControl topLeftHolder, BaseHolderControl topRightHolder, BaseHolderControl bottomLeftHolder, BaseHolderControl bottomRightHolder, bool itIsVertical) {
            // Horizontal mode: the outer container stacks a top row over a bottom row, each split
            // left and right at 217. Vertical mode: the outer container holds two columns split at
            // 218, each split top and bottom at 115.
            if (!itIsVertical) {
                splitContainerPad.Orientation = Orientation.Horizontal;
                splitContainerTop.Orientation = Orientation.Vertical;
                splitContainerBottom.Orientation = Orientation.Vertical;
                splitContainerPad.SplitterDistance = 115;
                splitContainerTop.SplitterDistance = 217;
                splitContainerBottom.SplitterDistance = 217;
            } else {
                splitContainerPad.Orientation = Orientation.Vertical;
                splitContainerTop.Orientation = Orientation.Horizontal;
                splitContainerBottom.Orientation = Orientation.Horizontal;
                splitContainerPad.SplitterDistance = 218;
                splitContainerTop.SplitterDistance = 115;
                splitContainerBottom.SplitterDistance = 115;
            }
            holderTopLeft = topLeftHolder;
            holderTopRight = topRightHolder;
            holderBottomLeft = bottomLeftHolder;
            holderBottomRight = bottomRightHolder;
            // With no pane requested, the holders are stored but no pane is bound and the
            // splitters stay movable.
            if (!topLeft && !topRight && !bottomLeft && !bottomRight) {
                return;
            }
            // A SplitContainer cannot have both panels collapsed. Collapsing one panel reopens the
            // other, so these branches collapse at most one panel per container.
            if (!itIsVertical) {                
                // A lone top-left pane fills the dialog. The bottom row and the top-right panel
                // are both collapsed.
                if (topLeft && !topRight && !bottomLeft && !bottomRight) {
                    splitContainerPad.Panel2Collapsed = true;
                    splitContainerTop.Panel2Collapsed = true;
                } 
                else if (!topLeft && !topRight) {
                    // The top row is empty, so collapsing the outer Panel1 leaves the bottom row
                    // to fill the dialog. Example: with only bottomLeft set, the top row is
                    // collapsed here; below, splitContainerBottom.Panel1 stays open and its Panel2
                    // is collapsed.
                    splitContainerPad.Panel1Collapsed = true;
                } 
                else {
                    // At least one top pane is wanted, so the top row is forced open before its
                    // two halves are set.
                    splitContainerPad.Panel1Collapsed = false;
                    if (!topLeft) {
                        splitContainerTop.Panel1Collapsed = true;
                    }
                    else {
                        splitContainerTop.Panel1Collapsed = false;
                    }
                    if (!topRight) {
                        splitContainerTop.Panel2Collapsed = true;
                    }
                    else {
                        splitContainerTop.Panel2Collapsed = false;
                    }
                }
                // Mirrors the top-row logic for the bottom row. In the lone top-left case this
                // repeats the collapse already made above.
                if (!bottomLeft && !bottomRight) {
                    splitContainerPad.Panel2Collapsed = true;
                }
                else {
                    if (!bottomLeft) {
                        splitContainerBottom.Panel1Collapsed = true;
                    }
                    else {
                        splitContainerBottom.Panel1Collapsed = false;
                    }
                    if (!bottomRight) {
                        splitContainerBottom.Panel2Collapsed = true;
                    }
                    else {
                        splitContainerBottom.Panel2Collapsed = false;
                    }
                }
            } else {
                // In vertical mode a lone top-left pane hides the right column and the bottom half
                // of the left column.
                if (topLeft && !topRight && !bottomLeft && !bottomRight) {
                    splitContainerPad.Panel2Collapsed = true;
                    splitContainerTop.Panel2Collapsed = true;
                } else if (!topLeft && !topRight) {
                    // With no top panes, the upper half of both columns is collapsed, leaving the
                    // bottom panes to fill each column.
                    splitContainerTop.Panel1Collapsed = true;
                    splitContainerBottom.Panel1Collapsed = true;
                } else {
                    splitContainerPad.Panel1Collapsed = false;
                    // splitContainerTop is the left column here, so topLeft maps to its Panel1 and
                    // topRight maps to Panel1 of splitContainerBottom.
                    if (!topLeft) {
                        splitContainerTop.Panel1Collapsed = true;
                    } else {
                        splitContainerTop.Panel1Collapsed = false;
                    }
                    if (!topRight) {
                        splitContainerBottom.Panel1Collapsed = true;
                    } else {
                        splitContainerBottom.Panel1Collapsed = false;
                    }
                }
                // The bottom panes live in Panel2 of each column container.
                if (!bottomLeft && !bottomRight) {
                    splitContainerTop.Panel2Collapsed = true;
                    splitContainerBottom.Panel2Collapsed = true;
                } else {
                    if (!bottomLeft) {
                        splitContainerTop.Panel2Collapsed = true;
                    } else {
                        splitContainerTop.Panel2Collapsed = false;
                    }
                    if (!bottomRight) {
                        splitContainerBottom.Panel2Collapsed = true;
                    } else {
                        splitContainerBottom.Panel2Collapsed = false;
                    }
                }
                // When neither left-column pane is wanted, the whole left column is collapsed so
                // the right column takes the full width. Example: with only topRight set, the left
                // column's Panel1 is collapsed and then its Panel2, which reopens Panel1, so the
                // column is hidden as a whole here.
                if (!topLeft && !bottomLeft) {
                    splitContainerPad.Panel1Collapsed = true;
                }
            }             
            // A null holder leaves its pane unbound.
            if (holderTopLeft != null) {
                // Each holder receives the pane for its own quadrant.
                holderTopLeft.InitClipboardSelection(clipboardSelectionTopLeft);
            }
            if (holderTopRight != null) {
                holderTopRight.InitClipboardSelection(clipboardSelectionTopRight);
            }
            if (holderBottomLeft != null) {
                holderBottomLeft.InitClipboardSelection(clipboardSelectionBottomLeft);
            }
            if (holderBottomRight != null) {
                holderBottomRight.InitClipboardSelection(clipboardSelectionBottomRight);
            }
            // Locks the layout so the user cannot drag the splitters.
            splitContainerPad.IsSplitterFixed = true;
            splitContainerTop.IsSplitterFixed = true;
            splitContainerBottom.IsSplitterFixed = true;
        }
        private void buttonClose_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// KeyPreview is set, so Escape reaches the form even while a child control has focus.
        /// </summary>
        private void ClipBoardForCustomView_KeyDown(object sender, KeyEventArgs e) {
            // Only Escape is handled; other keys continue to the focused control.
            if (e.KeyCode == Keys.Escape) {
                Close();
            }
        }

        private void buttonHeader_Click(object sender, EventArgs e) {
            // Hides the dialog and lets pending messages run so it is repainted hidden before the
            // header is copied.
            Opacity = 0;
            Application.DoEvents();
            // The context control is queried again at click time rather than kept from the
            // constructor.
            CommonFunctions.main.executeManager.GetContextControl().CopyToClipboardHeader();
            // Opacity runs from 0 to 1, and this assignment brings the dialog back to fully
            // opaque.
            Opacity = 100;
        }

        private void ClipBoardForCustomView_Shown(object sender, EventArgs e) {
            // Initial focus goes to Close rather than to a pane, so Enter or Space closes the
            // dialog.
            buttonClose.Focus();
        }

        protected override void Dispose(bool disposing) {
            // components owns imageList1, so that list is released here, while base.Dispose
            // handles the child controls.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a 47-pixel header docked at the top, the nested splitters below it,
        /// and the Close button beneath them. The splitter distances set here are always replaced
        /// by InitView.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClipBoardForCustomView));
            imageList1 = new ImageList(components);
            splitContainerPad = new System.Windows.Forms.SplitContainer();
            splitContainerTop = new System.Windows.Forms.SplitContainer();
            splitContainerBottom = new System.Windows.Forms.SplitContainer();
            buttonClose = new System.Windows.Forms.Button();
            panelHeader = new System.Windows.Forms.Panel();
            buttonHeader = new System.Windows.Forms.Button();
            clipboardSelectionTopLeft = new ClipboardSelection();
            clipboardSelectionTopRight = new ClipboardSelection();
            clipboardSelectionBottomLeft = new ClipboardSelection();
            clipboardSelectionBottomRight = new ClipboardSelection();
            ((System.ComponentModel.ISupportInitialize)(splitContainerPad)).BeginInit();
            splitContainerPad.Panel1.SuspendLayout();
            splitContainerPad.Panel2.SuspendLayout();
            splitContainerPad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitContainerTop)).BeginInit();
            splitContainerTop.Panel1.SuspendLayout();
            splitContainerTop.Panel2.SuspendLayout();
            splitContainerTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitContainerBottom)).BeginInit();
            splitContainerBottom.Panel1.SuspendLayout();
            splitContainerBottom.Panel2.SuspendLayout();
            splitContainerBottom.SuspendLayout();
            panelHeader.SuspendLayout();
            SuspendLayout();
            // 
            // imageList1
            // 
            imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            imageList1.TransparentColor = System.Drawing.Color.Transparent;
            imageList1.Images.SetKeyName(0, "Dorvera Research1.ico");
            imageList1.Images.SetKeyName(1, "Close.ico");
            // 
            // splitContainerPad
            // 
            splitContainerPad.Anchor = ((System.Windows.Forms.AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            splitContainerPad.Location = new System.Drawing.Point(0, 49);
            splitContainerPad.Name = "splitContainerPad";
            splitContainerPad.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerPad.Panel1
            // 
            splitContainerPad.Panel1.BackColor = System.Drawing.Color.LightSteelBlue;
            splitContainerPad.Panel1.Controls.Add(splitContainerTop);
            // 
            // splitContainerPad.Panel2
            // 
            splitContainerPad.Panel2.Controls.Add(splitContainerBottom);
            splitContainerPad.Size = new System.Drawing.Size(438, 227);
            splitContainerPad.SplitterDistance = 108;
            splitContainerPad.SplitterWidth = 2;
            splitContainerPad.TabIndex = 2;
            // 
            // splitContainerTop
            // 
            splitContainerTop.Dock = DockStyle.Fill;
            splitContainerTop.Location = new System.Drawing.Point(0, 0);
            splitContainerTop.Name = "splitContainerTop";
            // 
            // splitContainerTop.Panel1
            // 
            splitContainerTop.Panel1.BackColor = Color.Teal;
            splitContainerTop.Panel1.Controls.Add(clipboardSelectionTopLeft);
            splitContainerTop.Panel1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // splitContainerTop.Panel2
            // 
            splitContainerTop.Panel2.BackColor = System.Drawing.Color.Teal;
            splitContainerTop.Panel2.Controls.Add(clipboardSelectionTopRight);
            splitContainerTop.Panel2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            splitContainerTop.Size = new System.Drawing.Size(438, 108);
            splitContainerTop.SplitterDistance = 222;
            splitContainerTop.SplitterWidth = 2;
            splitContainerTop.TabIndex = 0;
            // 
            // splitContainerBottom
            // 
            splitContainerBottom.Dock = DockStyle.Fill;
            splitContainerBottom.Location = new System.Drawing.Point(0, 0);
            splitContainerBottom.Name = "splitContainerBottom";
            // 
            // splitContainerBottom.Panel1
            // 
            splitContainerBottom.Panel1.BackColor = System.Drawing.Color.Teal;
            splitContainerBottom.Panel1.Controls.Add(clipboardSelectionBottomLeft);
            splitContainerBottom.Panel1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // splitContainerBottom.Panel2
            // 
            splitContainerBottom.Panel2.BackColor = System.Drawing.Color.Teal;
            splitContainerBottom.Panel2.Controls.Add(clipboardSelectionBottomRight);
            splitContainerBottom.Panel2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            splitContainerBottom.Size = new System.Drawing.Size(438, 117);
            splitContainerBottom.SplitterDistance = 217;
            splitContainerBottom.SplitterWidth = 2;
            splitContainerBottom.TabIndex = 0;
            // 
            // buttonClose
            // 
            buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            buttonClose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            buttonClose.ImageIndex = 1;
            buttonClose.ImageList = imageList1;
            buttonClose.Location = new System.Drawing.Point(182, 280);
            buttonClose.Name = "buttonClose";
            buttonClose.Size = new System.Drawing.Size(75, 23);
            buttonClose.TabIndex = 3;
            buttonClose.Text = "Close";
            buttonClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            buttonClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            buttonClose.UseVisualStyleBackColor = true;
            buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // panelHeader
            // 
            panelHeader.BackColor = System.Drawing.Color.AliceBlue;
            panelHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panelHeader.Controls.Add(buttonHeader);
            panelHeader.Dock = DockStyle.Top;
            panelHeader.Location = new System.Drawing.Point(0, 0);
            panelHeader.Name = "panelHeader";
            panelHeader.Size = new System.Drawing.Size(438, 47);
            panelHeader.TabIndex = 4;
            // 
            // buttonHeader
            // 
            buttonHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            buttonHeader.BackgroundImage = Resources.CopyHeader;
            buttonHeader.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            buttonHeader.Cursor = System.Windows.Forms.Cursors.Hand;
            buttonHeader.FlatAppearance.BorderColor = Color.LightSteelBlue;
            buttonHeader.FlatAppearance.MouseDownBackColor = Color.AliceBlue;
            buttonHeader.FlatAppearance.MouseOverBackColor = Color.AliceBlue;
            buttonHeader.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonHeader.Font = new System.Drawing.Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            buttonHeader.ForeColor = Color.Maroon;
            buttonHeader.ImageList = imageList1;
            buttonHeader.Location = new System.Drawing.Point(141, 2);
            buttonHeader.Name = "buttonHeader";
            buttonHeader.Size = new System.Drawing.Size(154, 40);
            buttonHeader.TabIndex = 3;
            buttonHeader.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            buttonHeader.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            buttonHeader.UseVisualStyleBackColor = true;
            buttonHeader.Click += new System.EventHandler(this.buttonHeader_Click);
            // 
            // clipboardSelectionTopLeft
            // 
            clipboardSelectionTopLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            clipboardSelectionTopLeft.Dock = DockStyle.Fill;
            clipboardSelectionTopLeft.Location = new System.Drawing.Point(0, 0);
            clipboardSelectionTopLeft.Name = "clipboardSelectionTopLeft";
            clipboardSelectionTopLeft.Size = new System.Drawing.Size(222, 108);
            clipboardSelectionTopLeft.TabIndex = 0;
            // 
            // clipboardSelectionTopRight
            // 
            clipboardSelectionTopRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            clipboardSelectionTopRight.Dock = DockStyle.Fill;
            clipboardSelectionTopRight.Location = new System.Drawing.Point(0, 0);
            clipboardSelectionTopRight.Name = "clipboardSelectionTopRight";
            clipboardSelectionTopRight.Size = new System.Drawing.Size(214, 108);
            clipboardSelectionTopRight.TabIndex = 1;
            // 
            // clipboardSelectionBottomLeft
            // 
            clipboardSelectionBottomLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            clipboardSelectionBottomLeft.Dock = DockStyle.Fill;
            clipboardSelectionBottomLeft.Location = new System.Drawing.Point(0, 0);
            clipboardSelectionBottomLeft.Name = "clipboardSelectionBottomLeft";
            clipboardSelectionBottomLeft.Size = new System.Drawing.Size(217, 117);
            clipboardSelectionBottomLeft.TabIndex = 1;
            // 
            // clipboardSelectionBottomRight
            // 
            clipboardSelectionBottomRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            clipboardSelectionBottomRight.Dock = DockStyle.Fill;
            clipboardSelectionBottomRight.Location = new System.Drawing.Point(0, 0);
            clipboardSelectionBottomRight.Name = "clipboardSelectionBottomRight";
            clipboardSelectionBottomRight.Size = new System.Drawing.Size(219, 117);
            clipboardSelectionBottomRight.TabIndex = 1;
            // 
            // ClipBoardForCustomView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(438, 309);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(splitContainerPad);
            this.Controls.Add(panelHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "ClipBoardForCustomView";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Copy To Clipboard Custom View";
            this.Shown += new System.EventHandler(this.ClipBoardForCustomView_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ClipBoardForCustomView_KeyDown);
            splitContainerPad.Panel1.ResumeLayout(false);
            splitContainerPad.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainerPad)).EndInit();
            splitContainerPad.ResumeLayout(false);
            splitContainerTop.Panel1.ResumeLayout(false);
            splitContainerTop.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainerTop)).EndInit();
            splitContainerTop.ResumeLayout(false);
            splitContainerBottom.Panel1.ResumeLayout(false);
            splitContainerBottom.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainerBottom)).EndInit();
            splitContainerBottom.ResumeLayout(false);
            panelHeader.ResumeLayout(false);
            ResumeLayout(false);
            
        }
    }
}
