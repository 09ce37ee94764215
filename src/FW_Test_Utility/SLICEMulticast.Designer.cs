namespace FW_Test_Utility
{
    partial class SLICEMulticast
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
            if (disposing)
            {
                _service.Dispose();
            }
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
            this.dgv_Devices = new System.Windows.Forms.DataGridView();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_Discover = new System.Windows.Forms.Button();
            this.btn_Apply = new System.Windows.Forms.Button();
            this.btn_Connect = new System.Windows.Forms.Button();
            this.txt_Datagrams = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Devices)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv_Devices
            // 
            this.dgv_Devices.AllowUserToAddRows = false;
            this.dgv_Devices.AllowUserToDeleteRows = false;
            this.dgv_Devices.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_Devices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Devices.Location = new System.Drawing.Point(0, 33);
            this.dgv_Devices.MultiSelect = false;
            this.dgv_Devices.Name = "dgv_Devices";
            this.dgv_Devices.Size = new System.Drawing.Size(600, 267);
            this.dgv_Devices.TabIndex = 1;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.btn_Discover);
            this.flowLayoutPanel1.Controls.Add(this.btn_Apply);
            this.flowLayoutPanel1.Controls.Add(this.btn_Connect);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(600, 33);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // btn_Discover
            // 
            this.btn_Discover.Name = "btn_Discover";
            this.btn_Discover.TabIndex = 0;
            this.btn_Discover.Text = "Discover";
            this.btn_Discover.Click += new System.EventHandler(this.btn_Discover_Click);
            // 
            // btn_Apply
            // 
            this.btn_Apply.Name = "btn_Apply";
            this.btn_Apply.TabIndex = 1;
            this.btn_Apply.Text = "Apply";
            this.btn_Apply.Click += new System.EventHandler(this.btn_Apply_Click);
            // 
            // btn_Connect
            // 
            this.btn_Connect.Name = "btn_Connect";
            this.btn_Connect.TabIndex = 2;
            this.btn_Connect.Text = "Connect";
            this.btn_Connect.Click += new System.EventHandler(this.btn_Connect_Click);
            // 
            // txt_Datagrams
            // 
            this.txt_Datagrams.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txt_Datagrams.Location = new System.Drawing.Point(0, 300);
            this.txt_Datagrams.Multiline = true;
            this.txt_Datagrams.Name = "txt_Datagrams";
            this.txt_Datagrams.ReadOnly = true;
            this.txt_Datagrams.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_Datagrams.Size = new System.Drawing.Size(600, 150);
            this.txt_Datagrams.TabIndex = 2;
            // 
            // SLICEMulticast
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgv_Devices);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.txt_Datagrams);
            this.Name = "SLICEMulticast";
            this.Size = new System.Drawing.Size(600, 450);
            this.Load += new System.EventHandler(this.SLICEMulticast_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Devices)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgv_Devices;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btn_Discover;
        private System.Windows.Forms.Button btn_Apply;
        private System.Windows.Forms.Button btn_Connect;
        private System.Windows.Forms.TextBox txt_Datagrams;
    }
}
