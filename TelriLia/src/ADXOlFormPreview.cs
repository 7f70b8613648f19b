namespace TelriLia
{

	public class ADXOlFormPreview : AddinExpress.OL.ADXOlForm
	{
        private System.ComponentModel.IContainer components = null;

		public ADXOlFormPreview()
		{
			InitializeComponent();
		}

	    /// <summary>
	    /// The preview loads before it is added. Loading can dispose the control, and a disposed
	    /// control must not be added to the pane.
	    /// </summary>
	    private void ADXOlMeltaRexSolnForm_Load(object sender, System.EventArgs e)
        {
            var c = new global::TelriLia.UserControlPreview();
            c.LoadDocumentView();
            c.Visible = true;
            c.Dock = System.Windows.Forms.DockStyle.Fill;
            
            if (!c.IsDisposed)
            {
                this.Controls.Add(c);
            }
        }



		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing  );
		}

		// NOTE: The following procedure is required by the ADX OL Wizard
		// It can be modified using the ADX OL Wizard.
		// Warning: Do not modify its contents with the code editor.
		private void InitializeComponent()
		{
            this.SuspendLayout();

            // 
            // ADXOlMeltaRexSolnForm
            // 
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "ADXOlMeltaRexSolnForm";
            this.Text = "ADXOlMeltaRexSolnForm";
            this.Load += new System.EventHandler(this.ADXOlMeltaRexSolnForm_Load);
            this.ResumeLayout(false);
        }

	}
}
