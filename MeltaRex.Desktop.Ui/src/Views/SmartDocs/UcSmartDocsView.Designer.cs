using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;

namespace MeltaRex.Desktop.Ui.Views.SmartDocs
{
    public partial class UcSmartDocsView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucDocListView = new global::MeltaRex.Desktop.Ui.Controls.DocList.UcDocListView();
            this.SuspendLayout();
            // 
            // ucDocListView
            // 
            this.ucDocListView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(249)))), ((int)(((byte)(254)))));
            this.ucDocListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDocListView.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.ucDocListView.Location = new System.Drawing.Point(0, 0);
            this.ucDocListView.Name = "ucDocumentView";
            this.ucDocListView.Size = new System.Drawing.Size(817, 526);
            this.ucDocListView.TabIndex = 1;
            this.ucDocListView.Event_listViewDocument_MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.userControl_DocumentView1_Event_listViewDocument_MouseDoubleClick);
            this.ucDocListView.Event_Refresh_Document_View += new System.EventHandler(this.userControl_DocumentView1_Event_Refresh_Document_View);
            this.ucDocListView.Event_Set_ContextView_Buttons += new System.EventHandler(this.userControl_DocumentView1_Event_Set_ContextView_Buttons);
            this.ucDocListView.Event_Refresh_Document_View_Items += new global::MeltaRex.Desktop.Ui.Controls.DocList.UcDocListView.MyEventHandler(this.userControl_DocumentView1_Refresh_Document_View_Items);
            this.ucDocListView.Event_Full_Refresh_Document_View_Items += new global::MeltaRex.Desktop.Ui.Controls.DocList.UcDocListView.MyEventHandler(this.userControl_DocumentView1_Event_Full_Refresh_Document_View_Items);
            this.ucDocListView.Event_Save_Column_Ordering += new global::MeltaRex.Desktop.Ui.Controls.DocList.UcDocListView.EventHandlerSaveColumnOrdering(this.userControl_DocumentView1_Event_Save_Column_Ordering);
            this.ucDocListView.Event_Save_Column_Sorting += new global::MeltaRex.Desktop.Ui.Controls.DocList.UcDocListView.EventHandlerSaveColumnSorting(this.userControl_DocumentView1_Event_Save_Column_Sorting);
            this.ucDocListView.Load += new System.EventHandler(this.userControl_DocumentView1_Load);
            // 
            // UcSmartDocsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucDocListView);
            this.Name = "UcSmartDocsView";
            this.Size = new System.Drawing.Size(817, 526);
            this.Load += new System.EventHandler(this.UserControlDocView_Load);
            this.ResumeLayout(false);
        }
        #endregion

        internal global::MeltaRex.Desktop.Ui.Controls.DocList.UcDocListView ucDocListView;
    }
}
