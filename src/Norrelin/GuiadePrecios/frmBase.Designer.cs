namespace Norrelin.GuiadePrecios
{
    partial class frmBase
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBase));
            this.statusStripBase = new System.Windows.Forms.StatusStrip();
            this.toolStripDropDownIdioma = new System.Windows.Forms.ToolStripDropDownButton();
            this.inglesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.españolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EstadoError = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusEtiqueta = new System.Windows.Forms.ToolStripStatusLabel();
            this.EstadoCorrecto = new System.Windows.Forms.ToolStripStatusLabel();
            this.EstadoAlerta = new System.Windows.Forms.ToolStripStatusLabel();
            this.EstadoInformacion = new System.Windows.Forms.ToolStripStatusLabel();
            this.timerMensaje = new System.Windows.Forms.Timer(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.statusStripBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStripBase
            // 
            this.statusStripBase.ImageScalingSize = new System.Drawing.Size(30, 30);
            this.statusStripBase.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownIdioma,
            this.EstadoError,
            this.toolStripStatusEtiqueta,
            this.EstadoCorrecto,
            this.EstadoAlerta,
            this.EstadoInformacion});
            this.statusStripBase.Location = new System.Drawing.Point(0, 268);
            this.statusStripBase.Name = "statusStripBase";
            this.statusStripBase.Size = new System.Drawing.Size(600, 36);
            this.statusStripBase.TabIndex = 28;
            this.statusStripBase.Text = "statusBar";
            // 
            // toolStripDropDownIdioma
            // 
            this.toolStripDropDownIdioma.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.inglesToolStripMenuItem,
            this.españolToolStripMenuItem});
            this.toolStripDropDownIdioma.Image = global::Norrelin.GuiadePrecios.Properties.Resources.Idioma;
            this.toolStripDropDownIdioma.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownIdioma.Name = "toolStripDropDownIdioma";
            this.toolStripDropDownIdioma.Size = new System.Drawing.Size(87, 34);
            this.toolStripDropDownIdioma.Text = "Idioma";
            // 
            // inglesToolStripMenuItem
            // 
            this.inglesToolStripMenuItem.Image = global::Norrelin.GuiadePrecios.Properties.Resources.ingles2;
            this.inglesToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.inglesToolStripMenuItem.Name = "inglesToolStripMenuItem";
            this.inglesToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.inglesToolStripMenuItem.Text = "Ingles";
            this.inglesToolStripMenuItem.Click += new System.EventHandler(this.inglesToolStripMenuItem_Click_1);
            // 
            // españolToolStripMenuItem
            // 
            this.españolToolStripMenuItem.Image = global::Norrelin.GuiadePrecios.Properties.Resources.español2;
            this.españolToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.españolToolStripMenuItem.Name = "españolToolStripMenuItem";
            this.españolToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.españolToolStripMenuItem.Text = "Español";
            this.españolToolStripMenuItem.Click += new System.EventHandler(this.españolToolStripMenuItem_Click);
            // 
            // EstadoError
            // 
            this.EstadoError.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EstadoError.Image = ((System.Drawing.Image)(resources.GetObject("EstadoError.Image")));
            this.EstadoError.Name = "EstadoError";
            this.EstadoError.Size = new System.Drawing.Size(116, 31);
            this.EstadoError.Spring = true;
            this.EstadoError.Tag = "";
            this.EstadoError.Text = "[Estado Error] ";
            this.EstadoError.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.EstadoError.Visible = false;
            // 
            // toolStripStatusEtiqueta
            // 
            this.toolStripStatusEtiqueta.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripStatusEtiqueta.Name = "toolStripStatusEtiqueta";
            this.toolStripStatusEtiqueta.Size = new System.Drawing.Size(0, 31);
            this.toolStripStatusEtiqueta.Text = "toolStripStatusLabel2";
            // 
            // EstadoCorrecto
            // 
            this.EstadoCorrecto.Image = global::Norrelin.GuiadePrecios.Properties.Resources.EstadoCorrecto;
            this.EstadoCorrecto.Name = "EstadoCorrecto";
            this.EstadoCorrecto.Size = new System.Drawing.Size(116, 31);
            this.EstadoCorrecto.Spring = true;
            this.EstadoCorrecto.Text = "[Estado Correcto]";
            this.EstadoCorrecto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.EstadoCorrecto.Visible = false;
            // 
            // EstadoAlerta
            // 
            this.EstadoAlerta.Image = global::Norrelin.GuiadePrecios.Properties.Resources.EstadoWarning;
            this.EstadoAlerta.Name = "EstadoAlerta";
            this.EstadoAlerta.Size = new System.Drawing.Size(116, 31);
            this.EstadoAlerta.Spring = true;
            this.EstadoAlerta.Text = "[EstadoAlerta]";
            this.EstadoAlerta.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.EstadoAlerta.Visible = false;
            // 
            // EstadoInformacion
            // 
            this.EstadoInformacion.Image = global::Norrelin.GuiadePrecios.Properties.Resources.EstadoInformacion;
            this.EstadoInformacion.Name = "EstadoInformacion";
            this.EstadoInformacion.Size = new System.Drawing.Size(116, 31);
            this.EstadoInformacion.Spring = true;
            this.EstadoInformacion.Text = "[EstadoInfo]";
            this.EstadoInformacion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.EstadoInformacion.Visible = false;
            // 
            // timerMensaje
            // 
            this.timerMensaje.Interval = 5000;
            this.timerMensaje.Tick += new System.EventHandler(this.timerMensaje_Tick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "application_edit.png");
            this.imageList1.Images.SetKeyName(1, "award_star_bronze_2.png");
            // 
            // frmBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 304);
            this.Controls.Add(this.statusStripBase);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmBase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmBase";
            this.Load += new System.EventHandler(this.frmBase_Load);
            this.ClientSizeChanged += new System.EventHandler(this.frmBase_ClientSizeChanged);
            this.Enter += new System.EventHandler(this.frmBase_Enter);
            this.VisibleChanged += new System.EventHandler(this.frmBase_VisibleChanged);
            this.statusStripBase.ResumeLayout(false);
            this.statusStripBase.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStripStatusLabel EstadoError;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusEtiqueta;
        private System.Windows.Forms.ToolStripStatusLabel EstadoCorrecto;
        private System.Windows.Forms.ToolStripStatusLabel EstadoAlerta;
        private System.Windows.Forms.Timer timerMensaje;
        private System.Windows.Forms.ToolStripStatusLabel EstadoInformacion;
        public System.Windows.Forms.StatusStrip statusStripBase;
        public System.Windows.Forms.ToolStripDropDownButton toolStripDropDownIdioma;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripMenuItem inglesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem españolToolStripMenuItem;
    }
}
