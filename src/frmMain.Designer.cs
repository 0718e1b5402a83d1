using System.Diagnostics;


namespace FreeMmr
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class frmMain : System.Windows.Forms.Form
	{
		
		internal virtual System.Windows.Forms.ListView lvProcess {
			get {
				return this._lvProcess;
			}
			set {
				this._lvProcess = value;
			}
		}
		private System.Windows.Forms.ListView _lvProcess;
		
		internal virtual System.Windows.Forms.ColumnHeader chdName {
			get {
				return this._chdName;
			}
			set {
				this._chdName = value;
			}
		}
		private System.Windows.Forms.ColumnHeader _chdName;
		
		internal virtual System.Windows.Forms.ColumnHeader chdUsage {
			get {
				return this._chdUsage;
			}
			set {
				this._chdUsage = value;
			}
		}
		private System.Windows.Forms.ColumnHeader _chdUsage;
		private System.ComponentModel.IContainer components;
		
		internal virtual System.Windows.Forms.Button btReduce {
			get {
				return this._btReduce;
			}
			set {
				if (this._btReduce != null) {
					this._btReduce.Click -= this.btReduce_Click;
				}
				this._btReduce = value;
				if (this._btReduce != null) {
					this._btReduce.Click += this.btReduce_Click;
				}
			}
		}
		private System.Windows.Forms.Button _btReduce;
		
		internal virtual System.Windows.Forms.Label lblPercent {
			get {
				return this._lblPercent;
			}
			set {
				this._lblPercent = value;
			}
		}
		private System.Windows.Forms.Label _lblPercent;
		
		internal virtual System.Windows.Forms.ProgressBar MemoryPb {
			get {
				return this._MemoryPb;
			}
			set {
				this._MemoryPb = value;
			}
		}
		private System.Windows.Forms.ProgressBar _MemoryPb;
		
		internal virtual System.Windows.Forms.Timer tmrRefresh {
			get {
				return this._tmrRefresh;
			}
			set {
				if (this._tmrRefresh != null) {
					this._tmrRefresh.Tick -= this.tmrRefresh_Tick;
				}
				this._tmrRefresh = value;
				if (this._tmrRefresh != null) {
					this._tmrRefresh.Tick += this.tmrRefresh_Tick;
				}
			}
		}
		private System.Windows.Forms.Timer _tmrRefresh;
		
		internal virtual System.Windows.Forms.Button btOK {
			get {
				return this._btOK;
			}
			set {
				if (this._btOK != null) {
					this._btOK.Click -= this.btOK_Click;
				}
				this._btOK = value;
				if (this._btOK != null) {
					this._btOK.Click += this.btOK_Click;
				}
			}
		}
		private System.Windows.Forms.Button _btOK;
		
		internal virtual System.Windows.Forms.Label lblInterval {
			get {
				return this._lblInterval;
			}
			set {
				this._lblInterval = value;
			}
		}
		private System.Windows.Forms.Label _lblInterval;
		
		internal virtual System.Windows.Forms.Timer tmrAutoReduce {
			get {
				return this._tmrAutoReduce;
			}
			set {
				if (this._tmrAutoReduce != null) {
					this._tmrAutoReduce.Tick -= this.tmrAutoReduce_Tick;
				}
				this._tmrAutoReduce = value;
				if (this._tmrAutoReduce != null) {
					this._tmrAutoReduce.Tick += this.tmrAutoReduce_Tick;
				}
			}
		}
		private System.Windows.Forms.Timer _tmrAutoReduce;
		
		internal virtual System.Windows.Forms.TextBox txtInterval {
			get {
				return this._txtInterval;
			}
			set {
				if (this._txtInterval != null) {
					this._txtInterval.TextChanged -= this.txtInterval_TextChanged;
				}
				this._txtInterval = value;
				if (this._txtInterval != null) {
					this._txtInterval.TextChanged += this.txtInterval_TextChanged;
				}
			}
		}
		private System.Windows.Forms.TextBox _txtInterval;
		
		internal virtual System.Windows.Forms.NotifyIcon Tray {
			get {
				return this._Tray;
			}
			set {
				if (this._Tray != null) {
					this._Tray.Click -= this.Tray_Click;
				}
				this._Tray = value;
				if (this._Tray != null) {
					this._Tray.Click += this.Tray_Click;
				}
			}
		}
		private System.Windows.Forms.NotifyIcon _Tray;
		
		internal virtual System.Windows.Forms.Button btTray {
			get {
				return this._btTray;
			}
			set {
				if (this._btTray != null) {
					this._btTray.Click -= this.btTray_Click;
				}
				this._btTray = value;
				if (this._btTray != null) {
					this._btTray.Click += this.btTray_Click;
				}
			}
		}
		private System.Windows.Forms.Button _btTray;
		
		internal virtual System.Windows.Forms.Button btStartup {
			get {
				return this._btStartup;
			}
			set {
				if (this._btStartup != null) {
					this._btStartup.Click -= this.btStartup_Click;
				}
				this._btStartup = value;
				if (this._btStartup != null) {
					this._btStartup.Click += this.btStartup_Click;
				}
			}
		}
		private System.Windows.Forms.Button _btStartup;
		
		internal virtual System.Windows.Forms.ContextMenuStrip cmsMenu {
			get {
				return this._cmsMenu;
			}
			set {
				this._cmsMenu = value;
			}
		}
		private System.Windows.Forms.ContextMenuStrip _cmsMenu;
		
		internal virtual System.Windows.Forms.ToolStripMenuItem tmsLimit {
			get {
				return this._tmsLimit;
			}
			set {
				this._tmsLimit = value;
			}
		}
		private System.Windows.Forms.ToolStripMenuItem _tmsLimit;
		
		internal virtual System.Windows.Forms.ToolStripMenuItem tsmKill {
			get {
				return this._tsmKill;
			}
			set {
				if (this._tsmKill != null) {
					this._tsmKill.Click -= this.tsmKill_Click;
				}
				this._tsmKill = value;
				if (this._tsmKill != null) {
					this._tsmKill.Click += this.tsmKill_Click;
				}
			}
		}
		private System.Windows.Forms.ToolStripMenuItem _tsmKill;
		
		internal virtual System.Windows.Forms.Timer tmrSizeOver {
			get {
				return this._tmrSizeOver;
			}
			set {
				if (this._tmrSizeOver != null) {
					this._tmrSizeOver.Tick -= this.tmrSizeOver_Tick;
				}
				this._tmrSizeOver = value;
				if (this._tmrSizeOver != null) {
					this._tmrSizeOver.Tick += this.tmrSizeOver_Tick;
				}
			}
		}
		private System.Windows.Forms.Timer _tmrSizeOver;
		private System.Windows.Forms.Timer tmrTrayStart {
			get {
				return this._tmrTrayStart;
			}
			set {
				if (this._tmrTrayStart != null) {
					this._tmrTrayStart.Tick -= this.tmrTrayStart_Tick;
				}
				this._tmrTrayStart = value;
				if (this._tmrTrayStart != null) {
					this._tmrTrayStart.Tick += this.tmrTrayStart_Tick;
				}
			}
		}
		private System.Windows.Forms.Timer _tmrTrayStart;
		
		internal virtual System.Windows.Forms.NotifyIcon TrayBlue {
			get {
				return this._TrayBlue;
			}
			set {
				this._TrayBlue = value;
			}
		}
		private System.Windows.Forms.NotifyIcon _TrayBlue;
		
		internal virtual System.Windows.Forms.NotifyIcon TrayYellow {
			get {
				return this._TrayYellow;
			}
			set {
				this._TrayYellow = value;
			}
		}
		private System.Windows.Forms.NotifyIcon _TrayYellow;
		
		internal virtual System.Windows.Forms.Timer tmrMeReduce {
			get {
				return this._tmrMeReduce;
			}
			set {
				if (this._tmrMeReduce != null) {
					this._tmrMeReduce.Tick -= this.tmrMeReduce_Tick;
				}
				this._tmrMeReduce = value;
				if (this._tmrMeReduce != null) {
					this._tmrMeReduce.Tick += this.tmrMeReduce_Tick;
				}
			}
		}
		private System.Windows.Forms.Timer _tmrMeReduce;

        [DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			} finally {
				base.Dispose(disposing);
			}
		}

		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
			this.lvProcess = new System.Windows.Forms.ListView();
			this.chdName = new System.Windows.Forms.ColumnHeader();
			this.chdUsage = new System.Windows.Forms.ColumnHeader();
			this.btReduce = new System.Windows.Forms.Button();
			this.lblPercent = new System.Windows.Forms.Label();
			this.MemoryPb = new System.Windows.Forms.ProgressBar();
			this.tmrRefresh = new System.Windows.Forms.Timer(this.components);
			this.btOK = new System.Windows.Forms.Button();
			this.lblInterval = new System.Windows.Forms.Label();
			this.tmrAutoReduce = new System.Windows.Forms.Timer(this.components);
			this.txtInterval = new System.Windows.Forms.TextBox();
			this.Tray = new System.Windows.Forms.NotifyIcon(this.components);
			this.btTray = new System.Windows.Forms.Button();
			this.btStartup = new System.Windows.Forms.Button();
			this.cmsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tmsLimit = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmKill = new System.Windows.Forms.ToolStripMenuItem();
			this.tmrSizeOver = new System.Windows.Forms.Timer(this.components);
			this.tmrTrayStart = new System.Windows.Forms.Timer(this.components);
			this.TrayBlue = new System.Windows.Forms.NotifyIcon(this.components);
			this.TrayYellow = new System.Windows.Forms.NotifyIcon(this.components);
			this.tmrMeReduce = new System.Windows.Forms.Timer(this.components);
			this.cmsMenu.SuspendLayout();
			this.SuspendLayout();
			//
			//lvProcess
			//
			this.lvProcess.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.chdName,
				this.chdUsage
			});
			this.lvProcess.ContextMenuStrip = this.cmsMenu;
			this.lvProcess.Location = new System.Drawing.Point(-1, 30);
			this.lvProcess.MultiSelect = false;
			this.lvProcess.Name = "lvProcess";
			this.lvProcess.Size = new System.Drawing.Size(353, 284);
			this.lvProcess.TabIndex = 0;
			this.lvProcess.UseCompatibleStateImageBehavior = false;
			this.lvProcess.View = System.Windows.Forms.View.Details;
			//
			//chdName
			//
			this.chdName.Text = "Process name";
			this.chdName.Width = 230;
			//
			//chdUsage
			//
			this.chdUsage.Text = "Memory Usage";
			this.chdUsage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.chdUsage.Width = 100;
			//
			//btReduce
			//
			this.btReduce.Location = new System.Drawing.Point(2, 2);
			this.btReduce.Name = "btReduce";
			this.btReduce.Size = new System.Drawing.Size(78, 23);
			this.btReduce.TabIndex = 7;
			this.btReduce.Text = "Optimize";
			this.btReduce.UseVisualStyleBackColor = true;
			//
			//lblPercent
			//
			this.lblPercent.AutoSize = true;
			this.lblPercent.BackColor = System.Drawing.Color.Transparent;
			this.lblPercent.Location = new System.Drawing.Point(323, 7);
			this.lblPercent.Name = "lblPercent";
			this.lblPercent.Size = new System.Drawing.Size(25, 12);
			this.lblPercent.TabIndex = 6;
			this.lblPercent.Text = "? %";
			//
			//MemoryPb
			//
			this.MemoryPb.Location = new System.Drawing.Point(84, 4);
			this.MemoryPb.Name = "MemoryPb";
			this.MemoryPb.Size = new System.Drawing.Size(236, 18);
			this.MemoryPb.TabIndex = 5;
			//
			//tmrRefresh
			//
			this.tmrRefresh.Enabled = true;
			this.tmrRefresh.Interval = 10000;
			//
			//btOK
			//
			this.btOK.Location = new System.Drawing.Point(275, 316);
			this.btOK.Name = "btOK";
			this.btOK.Size = new System.Drawing.Size(75, 21);
			this.btOK.TabIndex = 9;
			this.btOK.Text = "Set";
			this.btOK.UseVisualStyleBackColor = true;
			//
			//lblInterval
			//
			this.lblInterval.AutoSize = true;
			this.lblInterval.Location = new System.Drawing.Point(0, 319);
			this.lblInterval.Name = "lblInterval";
			this.lblInterval.Size = new System.Drawing.Size(181, 12);
			this.lblInterval.TabIndex = 10;
			this.lblInterval.Text = "Auto optimization Interval(min):";
			//
			//tmrAutoReduce
			//
			this.tmrAutoReduce.Interval = 60000;
			//
			//txtInterval
			//
			this.txtInterval.Location = new System.Drawing.Point(187, 316);
			this.txtInterval.Name = "txtInterval";
			this.txtInterval.Size = new System.Drawing.Size(84, 21);
			this.txtInterval.TabIndex = 8;
			this.txtInterval.Text = "1";
			this.txtInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			//Tray
			//
			this.Tray.Icon = ((System.Drawing.Icon)(resources.GetObject("Tray.Icon")));
			//
			//btTray
			//
			this.btTray.Location = new System.Drawing.Point(0, 338);
			this.btTray.Name = "btTray";
			this.btTray.Size = new System.Drawing.Size(141, 23);
			this.btTray.TabIndex = 11;
			this.btTray.Text = "Send to tray";
			this.btTray.UseVisualStyleBackColor = true;
			//
			//btStartup
			//
			this.btStartup.Location = new System.Drawing.Point(147, 338);
			this.btStartup.Name = "btStartup";
			this.btStartup.Size = new System.Drawing.Size(201, 23);
			this.btStartup.TabIndex = 12;
			this.btStartup.Text = "Turn on auto-run at startup";
			this.btStartup.UseVisualStyleBackColor = true;
			//
			//cmsMenu
			//
			this.cmsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.tmsLimit,
				this.tsmKill
			});
			this.cmsMenu.Name = "cmsMenu";
			this.cmsMenu.Size = new System.Drawing.Size(207, 48);
			//
			//tmsLimit
			//
			this.tmsLimit.Name = "tmsLimit";
			this.tmsLimit.Size = new System.Drawing.Size(206, 22);
			this.tmsLimit.Text = "메모리 최대 사용량 지정";
			//
			//tsmKill
			//
			this.tsmKill.Name = "tsmKill";
			this.tsmKill.Size = new System.Drawing.Size(206, 22);
			this.tsmKill.Text = "프로세스 종료";
			//
			//tmrSizeOver
			//
			this.tmrSizeOver.Interval = 3000;
			//
			//tmrTrayStart
			//
			this.tmrTrayStart.Enabled = true;
			//
			//TrayBlue
			//
			this.TrayBlue.Icon = ((System.Drawing.Icon)(resources.GetObject("TrayBlue.Icon")));
			this.TrayBlue.Text = "FreeMmr - 클릭하시면 원래 크기로 돌아옵니다.";
			//
			//TrayYellow
			//
			this.TrayYellow.Icon = ((System.Drawing.Icon)(resources.GetObject("TrayYellow.Icon")));
			this.TrayYellow.Text = "FreeMmr - 클릭하시면 원래 크기로 돌아옵니다.";
			//
			//tmrMeReduce
			//
			this.tmrMeReduce.Enabled = true;
			//
			//frmMain
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(350, 362);
			this.Controls.Add(this.btStartup);
			this.Controls.Add(this.btTray);
			this.Controls.Add(this.lblInterval);
			this.Controls.Add(this.btOK);
			this.Controls.Add(this.txtInterval);
			this.Controls.Add(this.btReduce);
			this.Controls.Add(this.lblPercent);
			this.Controls.Add(this.MemoryPb);
			this.Controls.Add(this.lvProcess);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "frmMain";
			this.Text = "FreeMmr 1.5";
			this.cmsMenu.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
