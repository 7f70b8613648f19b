namespace MeltaRex.Desktop.Ui.Views.WindowsExplorer
{
    partial class UcWindowsExplorerView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.splitContainerTree = new System.Windows.Forms.SplitContainer();
            this.splitContainerList = new System.Windows.Forms.SplitContainer();
            this.ExpTree1 = new ExpTreeLib.ExpTree();
            this.lv1 = new System.Windows.Forms.ListView();
            this._previewView = new MeltaRex.Desktop.Ui.Views.Preview.UcPreviewerView();
            this.splitContainerTree.Panel1.SuspendLayout();
            this.splitContainerTree.Panel2.SuspendLayout();
            this.splitContainerTree.SuspendLayout();
            this.splitContainerList.Panel1.SuspendLayout();
            this.splitContainerList.Panel2.SuspendLayout();
            this.splitContainerList.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerTree
            // 
            this.splitContainerTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerTree.Name = "splitContainerTree";
            this.splitContainerTree.Panel1.Controls.Add(this.ExpTree1);
            this.splitContainerTree.Panel2.Controls.Add(this.splitContainerList);
            this.splitContainerTree.Size = new System.Drawing.Size(800, 500);
            this.splitContainerTree.SplitterDistance = 220;
            // 
            // splitContainerList
            // 
            this.splitContainerList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerList.Name = "splitContainerList";
            this.splitContainerList.Panel1.Controls.Add(this.lv1);
            this.splitContainerList.Panel2.Controls.Add(this._previewView);
            this.splitContainerList.SplitterDistance = 260;
            // 
            // ExpTree1
            // 
            this.ExpTree1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ExpTree1.Name = "ExpTree1";
            this.ExpTree1.ExpTreeNode_Selected += new ExpTreeLib.ExpTree.ExpTreeNode_SelectedEventHandler(this.ExpTree1_ExpTreeNode_Selected);
            // 
            // lv1
            // 
            this.lv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv1.HideSelection = false;
            this.lv1.MultiSelect = false;
            this.lv1.Name = "lv1";
            this.lv1.View = System.Windows.Forms.View.List;
            this.lv1.SelectedIndexChanged += new System.EventHandler(this.lv1_SelectedIndexChanged);
            this.lv1.DoubleClick += new System.EventHandler(this.lv1_DoubleClick);
            // 
            // _previewView
            // 
            this._previewView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._previewView.Name = "_previewView";
            // 
            // UcWindowsExplorerView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerTree);
            this.Name = "UcWindowsExplorerView";
            this.Size = new System.Drawing.Size(800, 500);
            this.splitContainerTree.Panel1.ResumeLayout(false);
            this.splitContainerTree.Panel2.ResumeLayout(false);
            this.splitContainerTree.ResumeLayout(false);
            this.splitContainerList.Panel1.ResumeLayout(false);
            this.splitContainerList.Panel2.ResumeLayout(false);
            this.splitContainerList.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainerTree;
        private System.Windows.Forms.SplitContainer splitContainerList;
        internal ExpTreeLib.ExpTree ExpTree1;
        internal System.Windows.Forms.ListView lv1;
        internal MeltaRex.Desktop.Ui.Views.Preview.UcPreviewerView _previewView;
    }
}
