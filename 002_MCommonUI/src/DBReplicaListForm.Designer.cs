namespace MCommonUI
{
    partial class DBReplicaListForm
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
            this.m_ReplicasDataGridView = new System.Windows.Forms.DataGridView();
            this.m_CancelButton = new System.Windows.Forms.Button();
            this.m_ProceedButton = new System.Windows.Forms.Button();
            this.m_InstructionsLabel = new System.Windows.Forms.Label();
            this.m_RefreshButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_ReplicasDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_ReplicasDataGridView
            // 
            this.m_ReplicasDataGridView.AllowUserToAddRows = false;
            this.m_ReplicasDataGridView.AllowUserToDeleteRows = false;
            this.m_ReplicasDataGridView.AllowUserToResizeRows = false;
            this.m_ReplicasDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ReplicasDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_ReplicasDataGridView.Location = new System.Drawing.Point(12, 99);
            this.m_ReplicasDataGridView.Name = "m_ReplicasDataGridView";
            this.m_ReplicasDataGridView.ReadOnly = true;
            this.m_ReplicasDataGridView.RowHeadersVisible = false;
            this.m_ReplicasDataGridView.Size = new System.Drawing.Size(561, 150);
            this.m_ReplicasDataGridView.TabIndex = 0;
            // 
            // m_CancelButton
            // 
            this.m_CancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_CancelButton.Location = new System.Drawing.Point(498, 266);
            this.m_CancelButton.Name = "m_CancelButton";
            this.m_CancelButton.Size = new System.Drawing.Size(75, 23);
            this.m_CancelButton.TabIndex = 1;
            this.m_CancelButton.Text = "Cancel";
            this.m_CancelButton.UseVisualStyleBackColor = true;
            // 
            // m_ProceedButton
            // 
            this.m_ProceedButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ProceedButton.Location = new System.Drawing.Point(417, 266);
            this.m_ProceedButton.Name = "m_ProceedButton";
            this.m_ProceedButton.Size = new System.Drawing.Size(75, 23);
            this.m_ProceedButton.TabIndex = 2;
            this.m_ProceedButton.Text = "Proceed";
            this.m_ProceedButton.UseVisualStyleBackColor = true;
            this.m_ProceedButton.Click += new System.EventHandler(this.m_ProceedButton_Click);
            // 
            // m_InstructionsLabel
            // 
            this.m_InstructionsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_InstructionsLabel.Location = new System.Drawing.Point(12, 9);
            this.m_InstructionsLabel.Name = "m_InstructionsLabel";
            this.m_InstructionsLabel.Size = new System.Drawing.Size(561, 87);
            this.m_InstructionsLabel.TabIndex = 3;
            this.m_InstructionsLabel.Text = "Instructions";
            // 
            // m_RefreshButton
            // 
            this.m_RefreshButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_RefreshButton.Location = new System.Drawing.Point(336, 266);
            this.m_RefreshButton.Name = "m_RefreshButton";
            this.m_RefreshButton.Size = new System.Drawing.Size(75, 23);
            this.m_RefreshButton.TabIndex = 4;
            this.m_RefreshButton.Text = "Refresh List";
            this.m_RefreshButton.UseVisualStyleBackColor = true;
            this.m_RefreshButton.Click += new System.EventHandler(this.m_RefreshButton_Click);
            // 
            // DBReplicaListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(585, 301);
            this.Controls.Add(this.m_RefreshButton);
            this.Controls.Add(this.m_InstructionsLabel);
            this.Controls.Add(this.m_ProceedButton);
            this.Controls.Add(this.m_CancelButton);
            this.Controls.Add(this.m_ReplicasDataGridView);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DBReplicaListForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Replicated Databases";
            ((System.ComponentModel.ISupportInitialize)(this.m_ReplicasDataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView m_ReplicasDataGridView;
        private System.Windows.Forms.Button m_CancelButton;
        private System.Windows.Forms.Button m_ProceedButton;
        private System.Windows.Forms.Label m_InstructionsLabel;
        private System.Windows.Forms.Button m_RefreshButton;
    }
}
