namespace Sellezo.TelvaNix.Vissup
{
	partial class KitPanelZebra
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
			this.components			= new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KitPanelZebra));
			this.imlRxIn			= new System.Windows.Forms.ImageList(this.components);
			this.imlRowIcons		= new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// imlRxIn
			// 
			this.imlRxIn.ImageStream		= ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlRxIn.ImageStream")));
			this.imlRxIn.TransparentColor	= System.Drawing.Color.Transparent;
			this.imlRxIn.Images.SetKeyName(0, "rx-above.png");
			this.imlRxIn.Images.SetKeyName(1, "rx-below.png");
			this.imlRxIn.Images.SetKeyName(2, "rx-in.png");
			// 
			// imlRowIcons
			// 
			this.imlRowIcons.ImageStream	= ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlRowIcons.ImageStream")));
			this.imlRowIcons.TransparentColor = System.Drawing.Color.Transparent;
			this.imlRowIcons.Images.SetKeyName(0, "unknown-module.png");
			this.imlRowIcons.Images.SetKeyName(1, "green-module.png");
			this.imlRowIcons.Images.SetKeyName(2, "white-module.png");
			this.imlRowIcons.Images.SetKeyName(3, "red-module.png");
			// 
			// KitPanelZebra
			// 
            this.AutoScaleDimensions    = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode          = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Margin                 = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.MinimumSize            = new System.Drawing.Size(266, 140);
			this.Name                   = "KitPanelZebra";
			this.Size                   = new System.Drawing.Size(266, 160);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
