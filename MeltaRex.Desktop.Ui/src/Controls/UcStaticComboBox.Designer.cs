using System.Windows.Forms;
namespace MeltaRex.Desktop.Ui.Controls
{
    
    public partial class UcStaticComboBox:System.Windows.Forms.ComboBox
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public UcStaticComboBox()
        {
            InitializeComponent();
            this.TextUpdate += new System.EventHandler(this.UcStaticComboBox_TextUpdate);
            this.DropDownStyle = ComboBoxStyle.DropDown;
            this.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.AutoCompleteSource = AutoCompleteSource.ListItems;
        }

        private void UcStaticComboBox_TextUpdate(object sender, System.EventArgs e)
        {
            if (this.Text == string.Empty)
            {
                if (this.Items.Count == 0) return;
                var item = this.GetItemText(this.Items[0]);
                this.Text = item;
                this.SelectAll();
            }
            else
            {
                foreach (var text in Items)
                {
                    var dd = this.GetItemText(text);
                    if (dd.ToString().ToUpper().StartsWith(this.Text.ToUpper()))
                    {
                        return;
                    }
                }

                //Select the first available option.
                if (this.Items.Count == 0) return;
                var item = this.GetItemText(this.Items[0]);
                this.Text = item;
                this.SelectAll();
            }
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
    
}
