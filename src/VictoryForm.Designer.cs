namespace SoundPuzzle {
  partial class VictoryForm {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Cleanup all resources.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VictoryForm));
        this.labelCongrats = new System.Windows.Forms.Label();
        this.labelStats = new System.Windows.Forms.Label();
        this.buttonNewFromAllSyravex = new System.Windows.Forms.Button();
        this.buttonRandomSameDir = new System.Windows.Forms.Button();
        this.buttonNewFromSpecific = new System.Windows.Forms.Button();
        this.buttonNewSpecific = new System.Windows.Forms.Button();
        this.buttonReplay = new System.Windows.Forms.Button();
        this.buttonPlayInDefault = new System.Windows.Forms.Button();
        this.buttonGoToFolder = new System.Windows.Forms.Button();
        this.buttonClose = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // labelCongrats
        // 
        resources.ApplyResources(this.labelCongrats, "labelCongrats");
        this.labelCongrats.ForeColor = System.Drawing.Color.DarkRed;
        this.labelCongrats.Name = "labelCongrats";
        // 
        // labelStats
        // 
        resources.ApplyResources(this.labelStats, "labelStats");
        this.labelStats.Name = "labelStats";
        // 
        // buttonNewFromAllSyravex
        // 
        resources.ApplyResources(this.buttonNewFromAllSyravex, "buttonNewFromAllSyravex");
        this.buttonNewFromAllSyravex.Name = "buttonNewFromAllSyravex";
        this.buttonNewFromAllSyravex.UseVisualStyleBackColor = true;
        this.buttonNewFromAllSyravex.Click += new System.EventHandler(this.buttonNewFromAllSyravex_Click);
        // 
        // buttonRandomSameDir
        // 
        resources.ApplyResources(this.buttonRandomSameDir, "buttonRandomSameDir");
        this.buttonRandomSameDir.Name = "buttonRandomSameDir";
        this.buttonRandomSameDir.UseVisualStyleBackColor = true;
        this.buttonRandomSameDir.Click += new System.EventHandler(this.buttonRandomSameDir_Click);
        // 
        // buttonNewFromSpecific
        // 
        resources.ApplyResources(this.buttonNewFromSpecific, "buttonNewFromSpecific");
        this.buttonNewFromSpecific.Name = "buttonNewFromSpecific";
        this.buttonNewFromSpecific.UseVisualStyleBackColor = true;
        this.buttonNewFromSpecific.Click += new System.EventHandler(this.buttonNewFromSpecific_Click);
        // 
        // buttonNewSpecific
        // 
        resources.ApplyResources(this.buttonNewSpecific, "buttonNewSpecific");
        this.buttonNewSpecific.Name = "buttonNewSpecific";
        this.buttonNewSpecific.UseVisualStyleBackColor = true;
        this.buttonNewSpecific.Click += new System.EventHandler(this.buttonNewSpecific_Click);
        // 
        // buttonReplay
        // 
        resources.ApplyResources(this.buttonReplay, "buttonReplay");
        this.buttonReplay.Name = "buttonReplay";
        this.buttonReplay.UseVisualStyleBackColor = true;
        this.buttonReplay.Click += new System.EventHandler(this.buttonReplay_Click);
        // 
        // buttonPlayInDefault
        // 
        resources.ApplyResources(this.buttonPlayInDefault, "buttonPlayInDefault");
        this.buttonPlayInDefault.Name = "buttonPlayInDefault";
        this.buttonPlayInDefault.UseVisualStyleBackColor = true;
        this.buttonPlayInDefault.Click += new System.EventHandler(this.buttonPlayInDefault_Click);
        // 
        // buttonGoToFolder
        // 
        resources.ApplyResources(this.buttonGoToFolder, "buttonGoToFolder");
        this.buttonGoToFolder.Name = "buttonGoToFolder";
        this.buttonGoToFolder.UseVisualStyleBackColor = true;
        this.buttonGoToFolder.Click += new System.EventHandler(this.buttonGoToFolder_Click);
        // 
        // buttonClose
        // 
        this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        resources.ApplyResources(this.buttonClose, "buttonClose");
        this.buttonClose.Name = "buttonClose";
        this.buttonClose.UseVisualStyleBackColor = true;
        this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
        // 
        // VictoryForm
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.buttonClose;
        this.ControlBox = false;
        this.Controls.Add(this.buttonClose);
        this.Controls.Add(this.buttonGoToFolder);
        this.Controls.Add(this.buttonPlayInDefault);
        this.Controls.Add(this.buttonReplay);
        this.Controls.Add(this.buttonNewSpecific);
        this.Controls.Add(this.buttonNewFromSpecific);
        this.Controls.Add(this.buttonRandomSameDir);
        this.Controls.Add(this.buttonNewFromAllSyravex);
        this.Controls.Add(this.labelStats);
        this.Controls.Add(this.labelCongrats);
        this.Name = "VictoryForm";
        this.Shown += new System.EventHandler(this.VictoryForm_Shown);
        this.ResumeLayout(false);

    }
  }
}
