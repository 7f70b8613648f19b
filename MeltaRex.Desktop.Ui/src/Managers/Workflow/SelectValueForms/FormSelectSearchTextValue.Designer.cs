namespace MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms
{
	partial class FormSelectSearchTextValue
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.ucWorkflowValueCondition1 = new MeltaRex.Desktop.Ui.Controls.UcWorkflowValueCondition();
			this.label1 = new System.Windows.Forms.Label();
			this.txtValue = new System.Windows.Forms.TextBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 52F ) );
			this.tableLayoutPanel1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
			this.tableLayoutPanel1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 227F ) );
			this.tableLayoutPanel1.Controls.Add( this.ucWorkflowValueCondition1, 1, 0 );
			this.tableLayoutPanel1.Controls.Add( this.label1, 0, 0 );
			this.tableLayoutPanel1.Controls.Add( this.txtValue, 2, 0 );
			this.tableLayoutPanel1.Controls.Add( this.btnSave, 2, 1 );
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point( 0, 0 );
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 4;
			this.tableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 30F ) );
			this.tableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 30F ) );
			this.tableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 30F ) );
			this.tableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F) );
			this.tableLayoutPanel1.Size = new System.Drawing.Size( 434, 101 );
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// ucWorkflowValueCondition1
			// 
			this.ucWorkflowValueCondition1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucWorkflowValueCondition1.Location = new System.Drawing.Point( 55, 3 );
			this.ucWorkflowValueCondition1.Name = "ucWorkflowValueCondition1";
			this.tableLayoutPanel1.SetRowSpan( this.ucWorkflowValueCondition1, 2 );
			this.ucWorkflowValueCondition1.Size = new System.Drawing.Size( 149, 54 );
			this.ucWorkflowValueCondition1.TabIndex = 8;
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point( 3, 8 );
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size( 39, 13 );
			this.label1.TabIndex = 7;
			this.label1.Text = "Value:";
			// 
			// txtValue
			// 
			this.txtValue.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtValue.Location = new System.Drawing.Point( 210, 3 );
			this.txtValue.Name = "txtValue";
			this.txtValue.Size = new System.Drawing.Size( 221, 22 );
			this.txtValue.TabIndex = 1;
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
			| System.Windows.Forms.AnchorStyles.Right ) );
			this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnSave.Location = new System.Drawing.Point( 356, 33 );
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size( 75, 24 );
			this.btnSave.TabIndex = 2;
			this.btnSave.Text = "Save";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler( this.btnSave_Click );
			// 
			// FormSelectSearchTextValue
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 434, 101 );
			this.Controls.Add( this.tableLayoutPanel1 );
			this.Name = "FormSelectSearchTextValue";
			this.Text = "Select Value";
			this.tableLayoutPanel1.ResumeLayout( false );
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout( false );

		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.TextBox txtValue;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Label label1;
		private Controls.UcWorkflowValueCondition ucWorkflowValueCondition1;
	}
}
