namespace TALRENIA
{
    partial class Static
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.LAB_port = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.CMB_name = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.BTN_start = new System.Windows.Forms.Button();
            this.BTN_stop = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.LAB_byte = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.LAB_time = new System.Windows.Forms.Label();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.Timer_rec = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "受信機ポート";
            // 
            // LAB_port
            // 
            this.LAB_port.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LAB_port.Location = new System.Drawing.Point(140, 20);
            this.LAB_port.Name = "LAB_port";
            this.LAB_port.Size = new System.Drawing.Size(320, 24);
            this.LAB_port.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "ファイル名";
            // 
            // CMB_name
            // 
            this.CMB_name.FormattingEnabled = true;
            this.CMB_name.Location = new System.Drawing.Point(140, 62);
            this.CMB_name.Name = "CMB_name";
            this.CMB_name.Size = new System.Drawing.Size(200, 24);
            this.CMB_name.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(346, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = ".DAT";
            // 
            // BTN_start
            // 
            this.BTN_start.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BTN_start.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_start.Location = new System.Drawing.Point(140, 106);
            this.BTN_start.Name = "BTN_start";
            this.BTN_start.Size = new System.Drawing.Size(150, 57);
            this.BTN_start.TabIndex = 5;
            this.BTN_start.Text = "開始";
            this.BTN_start.UseVisualStyleBackColor = false;
            this.BTN_start.Click += new System.EventHandler(this.BTN_start_Click);
            // 
            // BTN_stop
            // 
            this.BTN_stop.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BTN_stop.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BTN_stop.Location = new System.Drawing.Point(310, 106);
            this.BTN_stop.Name = "BTN_stop";
            this.BTN_stop.Size = new System.Drawing.Size(150, 57);
            this.BTN_stop.TabIndex = 6;
            this.BTN_stop.Text = "停止";
            this.BTN_stop.UseVisualStyleBackColor = false;
            this.BTN_stop.Click += new System.EventHandler(this.BTN_stop_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 190);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 16);
            this.label4.TabIndex = 7;
            this.label4.Text = "受信バイト数";
            // 
            // LAB_byte
            // 
            this.LAB_byte.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LAB_byte.Location = new System.Drawing.Point(140, 186);
            this.LAB_byte.Name = "LAB_byte";
            this.LAB_byte.Size = new System.Drawing.Size(320, 24);
            this.LAB_byte.TabIndex = 8;
            this.LAB_byte.Text = "0 byte";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 226);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 16);
            this.label5.TabIndex = 9;
            this.label5.Text = "経過時間";
            // 
            // LAB_time
            // 
            this.LAB_time.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LAB_time.Location = new System.Drawing.Point(140, 222);
            this.LAB_time.Name = "LAB_time";
            this.LAB_time.Size = new System.Drawing.Size(320, 24);
            this.LAB_time.TabIndex = 10;
            this.LAB_time.Text = "00:00:00";
            // 
            // serialPort1
            // 
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.SerialPort_DataReceived);
            // 
            // Timer_rec
            // 
            this.Timer_rec.Interval = 1000;
            this.Timer_rec.Tick += new System.EventHandler(this.Timer_rec_Tick);
            // 
            // Static
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(484, 270);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.LAB_port);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.CMB_name);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.BTN_start);
            this.Controls.Add(this.BTN_stop);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.LAB_byte);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.LAB_time);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "Static";
            this.Text = "スタティック（静止観測)";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Static_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label LAB_port;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox CMB_name;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button BTN_start;
        private System.Windows.Forms.Button BTN_stop;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label LAB_byte;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label LAB_time;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Timer Timer_rec;
    }
}
