/*
 * Collects a user's name, e-mail and notes next to the code held in txtCodigo, and mails them when
 * Enviar is pressed. btnCorreo_Click checks the fields in order, using ValidarEmail for the
 * address. It then builds an HTML MailMessage and hands it to CorreoElectronico. The form closes
 * only if the send returns without an exception; on failure it stays open so the user can retry.
 */
using Norrelin.GuiadePrecios.Properties;
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Net;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Norrelin.GuiadePrecios
{
    public class frmCodigo : Form
    {
        private IContainer components;
        public ClaseButton btnSalir;
        private Label label1;
        private Label lblCodigo;
        /// <summary>
        /// Public, and this class never sets its text. btnCorreo_Click puts whatever it holds into
        /// the mail body.
        /// </summary>
        public TextBox txtCodigo;
        private Label label2;
        private Label label3;
        public TextBox txtNombre;
        public TextBox txtEmail;
        private Label label4;
        public TextBox txtNotas;
        private Label label5;
        public ClaseButton btnCorreo;

        public frmCodigo()
        {
            InitializeComponent();
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnCorreo_Click(object sender, EventArgs e)
        {
            // A name of only spaces counts as empty. The checks run in field order and stop at
            // the first failure.
            if (txtNombre.Text.Trim() == "")
            {
                MessageBox.Show("Debe indicar el nombre", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Unlike the name, the e-mail is not trimmed. A value of only spaces passes this check
            // and is then rejected by ValidarEmail.
            if (txtEmail.Text == "")
            {
                MessageBox.Show("Debe indicar el E-mail", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else if (!ValidarEmail(txtEmail.Text))
            {
                MessageBox.Show("El E-mail indicado es incorrecto", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            
            // Any exception from building or sending the message lands in the catch below, and its
            // message is shown to the user.
            try
            {           
                System.Net.Mail.MailMessage objMail = new System.Net.Mail.MailMessage();
                objMail.Subject = "Registrar en Guia de precios";
                 
                objMail.From = new System.Net.Mail.MailAddress("info@dealer.example", "Informe Norrelin");
                objMail.CC.Add("support@vendor.example");
                objMail.To.Add("admin@dealer.example");//Dirección a la que se le envía el correo                       
                objMail.IsBodyHtml = true;
                // IsBodyHtml is true, so the name, e-mail and notes typed by the user are HTML-encoded
                // and reach the body as typed.
                objMail.Body = "El usuario de la Guía de Precios: " + WebUtility.HtmlEncode(txtNombre.Text) + ", E-mail " + WebUtility.HtmlEncode(txtEmail.Text) +
                             " solicita permisos para poder consultar los precios, el código del equipo es '" + this.txtCodigo.Text + "'.  " +
                             "Notas del usuario : " + WebUtility.HtmlEncode(this.txtNotas.Text);

                CorreoElectronico objCorreoE = new CorreoElectronico("info@dealer.example", "<MAIL_PASSWORD>");
                objCorreoE.MandarCorreo(objMail);

                // Close runs before the confirmation box, so the dialog is already gone when the
                // success message appears.
                this.Close();
                MessageBox.Show("El correo electrónico se ha enviado correctamente", "Listo!!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception exp)
            {
                MessageBox.Show("Problemas enviando el correo, verifique su conexión a internet.  Por favor contacte a Norrelin para suministrar el código de su equipo. Detalle del error: " + exp.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        public bool ValidarEmail(string email)
        {
            var pattern = "\\w+([-+.']\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*";
            if (Regex.IsMatch(email, pattern))
            {
                if (Regex.Replace(email, pattern, String.Empty).Length == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
                return false;

        }

        /// <summary>
        /// Frees the designer container, if one exists, before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places every control and wires both buttons' Click handlers. Layout stays
        /// suspended until all controls are added.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtCodigo = new TextBox();
            this.lblCodigo = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.txtNombre = new TextBox();
            this.txtEmail = new TextBox();
            this.label4 = new Label();
            this.txtNotas = new TextBox();
            this.label5 = new Label();
            this.btnCorreo = new ClaseButton();
            this.btnSalir = new ClaseButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = SystemColors.ControlDarkDark;
            this.label1.Location = new Point(60, 57);
            this.label1.Name = "label1";
            this.label1.Size = new Size(328, 46);
            this.label1.TabIndex = 60;
            this.label1.Text = "Este código debe suministrarlo al administrador del sistema                             Norrelin para proporcional mayor funcionalidad de la que tiene actualmente.";
            // 
            // txtCodigo
            // 
            this.txtCodigo.Location = new Point(62, 23);
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new Size(406, 20);
            this.txtCodigo.TabIndex = 59;
            // 
            // lblCodigo
            // 
            this.lblCodigo.AutoSize = true;
            this.lblCodigo.Location = new Point(13, 23);
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.Size = new Size(43, 13);
            this.lblCodigo.TabIndex = 58;
            this.lblCodigo.Text = "Código ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(59, 103);
            this.label2.Name = "label2";
            this.label2.Size = new Size(336, 13);
            this.label2.TabIndex = 61;
            this.label2.Text = "Si desea enviar por correo el código favor indicar los siguientes datos:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(59, 133);
            this.label3.Name = "label3";
            this.label3.Size = new Size(47, 13);
            this.label3.TabIndex = 62;
            this.label3.Text = "Nombre:";
            // 
            // txtNombre
            // 
            this.txtNombre.Location = new Point(112, 133);
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Size = new Size(283, 20);
            this.txtNombre.TabIndex = 63;
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new Point(112, 156);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new Size(283, 20);
            this.txtEmail.TabIndex = 65;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(59, 159);
            this.label4.Name = "label4";
            this.label4.Size = new Size(39, 13);
            this.label4.TabIndex = 64;
            this.label4.Text = "E-Mail:";
            // 
            // txtNotas
            // 
            this.txtNotas.Location = new Point(112, 182);
            this.txtNotas.Name = "txtNotas";
            this.txtNotas.Size = new Size(283, 20);
            this.txtNotas.TabIndex = 67;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(59, 182);
            this.label5.Name = "label5";
            this.label5.Size = new Size(38, 13);
            this.label5.TabIndex = 66;
            this.label5.Text = "Notas:";
            // 
            // btnCorreo
            // 
            this.btnCorreo.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnCorreo.CodigoBoton = null;
            this.btnCorreo.Image = Resources.imageres_dll_191_18;
            this.btnCorreo.ImageAlign = ContentAlignment.TopCenter;
            this.btnCorreo.ImagenMouseEnter = "";
            this.btnCorreo.ImagenMouseLeave = "";
            this.btnCorreo.Location = new Point(239, 240);
            this.btnCorreo.Name = "btnCorreo";
            this.btnCorreo.PosIzquierda = 0;
            this.btnCorreo.Size = new Size(75, 80);
            this.btnCorreo.TabIndex = 68;
            this.btnCorreo.Text = "Enviar";
            this.btnCorreo.TextAlign = ContentAlignment.BottomCenter;
            this.btnCorreo.UseVisualStyleBackColor = true;
            this.btnCorreo.Click += new EventHandler(this.btnCorreo_Click);
            // 
            // btnSalir
            // 
            this.btnSalir.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnSalir.CodigoBoton = null;
            this.btnSalir.Image = Resources.btnSalir2;
            this.btnSalir.ImageAlign = ContentAlignment.TopCenter;
            this.btnSalir.ImagenMouseEnter = "btnSalir1";
            this.btnSalir.ImagenMouseLeave = "btnSalir2";
            this.btnSalir.Location = new Point(320, 240);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.PosIzquierda = 0;
            this.btnSalir.Size = new Size(75, 80);
            this.btnSalir.TabIndex = 57;
            this.btnSalir.Text = "Salir";
            this.btnSalir.TextAlign = ContentAlignment.BottomCenter;
            this.btnSalir.UseVisualStyleBackColor = true;
            this.btnSalir.Click += new EventHandler(this.btnSalir_Click);
            // 
            // frmCodigo
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(478, 332);
            this.Controls.Add(this.btnCorreo);
            this.Controls.Add(this.txtNotas);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtNombre);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCodigo);
            this.Controls.Add(this.lblCodigo);
            this.Controls.Add(this.btnSalir);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmCodigo";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = ":::. Norrelin .::: -_-";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
