namespace GalreVel
{
    partial class frmSaisieHelp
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

        private void InitializeComponent()
        {
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.Epreuve = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NomFaute = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TypeSanction = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColorSanction = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Epreuve,
            this.NomFaute,
            this.TypeSanction,
            this.ColorSanction});
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.Location = new System.Drawing.Point(0, 0);
            this.dataGridView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.Size = new System.Drawing.Size(1163, 901);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView_CellFormatting);
            // 
            // Epreuve
            // 
            this.Epreuve.HeaderText = "Epreuve";
            this.Epreuve.Name = "Epreuve";
            this.Epreuve.ReadOnly = true;
            this.Epreuve.Width = 91;
            // 
            // NomFaute
            // 
            this.NomFaute.HeaderText = "Nom de la faute";
            this.NomFaute.Name = "NomFaute";
            this.NomFaute.ReadOnly = true;
            this.NomFaute.Width = 146;
            // 
            // TypeSanction
            // 
            this.TypeSanction.HeaderText = "Type de sanction";
            this.TypeSanction.Name = "TypeSanction";
            this.TypeSanction.ReadOnly = true;
            this.TypeSanction.Width = 149;
            // 
            // ColorSanction
            // 
            this.ColorSanction.HeaderText = "Couleur";
            this.ColorSanction.Name = "Color";
            this.ColorSanction.ReadOnly = true;
            this.ColorSanction.Visible = false;
            this.ColorSanction.Width = 300;
            // 
            // frmSaisieHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1163, 901);
            this.Controls.Add(this.dataGridView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmSaisieHelp";
            this.Text = "Aide sur les observations";
            this.Load += new System.EventHandler(this.frmSaisieHelp_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn Epreuve;
        private System.Windows.Forms.DataGridViewTextBoxColumn NomFaute;
        private System.Windows.Forms.DataGridViewTextBoxColumn TypeSanction;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColorSanction;
    }
}
