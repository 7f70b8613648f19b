namespace TelriLia
{

	public class ADXOlFormDefaultLayout2 : AddinExpress.OL.ADXOlForm
	{
        private System.ComponentModel.IContainer components = null;

		public ADXOlFormDefaultLayout2()
		{
			InitializeComponent();
		}

	    /// <summary>
	    /// Layout 2 loads before it is added. Loading can dispose the control, and a disposed
	    /// control must not be added to the pane.
	    /// </summary>
	    private void ADXOlForm1_Load(object sender, System.EventArgs e)
        {
            var c = new global::TelriLia.UserControlDefaultLayout2();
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
            // ADXOlForm1
            // 
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "ADXOlForm1";
            this.Text = "ADXOlForm1";
            this.Load += new System.EventHandler(this.ADXOlForm1_Load);
            this.ResumeLayout(false);
        }
	}
}
