namespace Norrelin.GuiadePrecios
{
    partial class GuiadePrecios
    {
        private void InitializeComponent()
        {
            this.lblTitulo = new System.Windows.Forms.Label();
            this.lblSistemaBase = new System.Windows.Forms.Label();
            this.llblBuscarArticulos = new System.Windows.Forms.LinkLabel();
            this.pnlBuscar = new System.Windows.Forms.Panel();
            this.lblCodigo = new System.Windows.Forms.Label();
            this.txtCodigo = new System.Windows.Forms.TextBox();
            this.lblNombre = new System.Windows.Forms.Label();
            this.txtNombre = new System.Windows.Forms.TextBox();
            this.lblMarca = new System.Windows.Forms.Label();
            this.txtMarca = new System.Windows.Forms.TextBox();
            this.lblModelo = new System.Windows.Forms.Label();
            this.txtModelo = new System.Windows.Forms.TextBox();
            this.lblArticulos = new System.Windows.Forms.Label();
            this.chkNuevos = new System.Windows.Forms.CheckBox();
            this.chkUsados = new System.Windows.Forms.CheckBox();
            this.dgvArticulos = new System.Windows.Forms.DataGridView();
            this.colCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIV = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrecio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCategoria = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMarca = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colModelo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAnio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNotas = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblTotalEti = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.btnNombre = new Norrelin.GuiadePrecios.ClaseButton();
            this.btnSalir = new Norrelin.GuiadePrecios.ClaseButton();
            this.pnlBuscar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvArticulos)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold);
            this.lblTitulo.Location = new System.Drawing.Point(12, 9);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(400, 30);
            this.lblTitulo.Text = "Lista de Precios";
            // 
            // lblSistemaBase
            // 
            this.lblSistemaBase.Location = new System.Drawing.Point(14, 42);
            this.lblSistemaBase.Name = "lblSistemaBase";
            this.lblSistemaBase.Size = new System.Drawing.Size(400, 18);
            this.lblSistemaBase.Text = "Consulta en línea";
            // 
            // llblBuscarArticulos
            // 
            this.llblBuscarArticulos.Location = new System.Drawing.Point(14, 66);
            this.llblBuscarArticulos.Name = "llblBuscarArticulos";
            this.llblBuscarArticulos.Size = new System.Drawing.Size(100, 18);
            this.llblBuscarArticulos.TabIndex = 0;
            this.llblBuscarArticulos.Text = "Buscar";
            this.llblBuscarArticulos.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblBuscarArticulos_LinkClicked);
            // 
            // pnlBuscar
            // 
            this.pnlBuscar.Controls.Add(this.lblCodigo);
            this.pnlBuscar.Controls.Add(this.txtCodigo);
            this.pnlBuscar.Controls.Add(this.lblNombre);
            this.pnlBuscar.Controls.Add(this.txtNombre);
            this.pnlBuscar.Controls.Add(this.lblMarca);
            this.pnlBuscar.Controls.Add(this.txtMarca);
            this.pnlBuscar.Controls.Add(this.lblModelo);
            this.pnlBuscar.Controls.Add(this.txtModelo);
            this.pnlBuscar.Controls.Add(this.lblArticulos);
            this.pnlBuscar.Controls.Add(this.chkNuevos);
            this.pnlBuscar.Controls.Add(this.chkUsados);
            this.pnlBuscar.Visible = false;
            this.pnlBuscar.Location = new System.Drawing.Point(12, 88);
            this.pnlBuscar.Name = "pnlBuscar";
            this.pnlBuscar.Size = new System.Drawing.Size(876, 60);
            this.pnlBuscar.TabIndex = 1;
            // 
            // lblCodigo
            // 
            this.lblCodigo.Location = new System.Drawing.Point(3, 8);
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.Size = new System.Drawing.Size(60, 18);
            this.lblCodigo.Text = "Código";
            // 
            // txtCodigo
            // 
            this.txtCodigo.Location = new System.Drawing.Point(65, 5);
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new System.Drawing.Size(120, 20);
            this.txtCodigo.TabIndex = 0;
            this.txtCodigo.TextChanged += new System.EventHandler(this.Buscar_Changed);
            // 
            // lblNombre
            // 
            this.lblNombre.Location = new System.Drawing.Point(195, 8);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.Size = new System.Drawing.Size(60, 18);
            this.lblNombre.Text = "Nombre";
            // 
            // txtNombre
            // 
            this.txtNombre.Location = new System.Drawing.Point(260, 5);
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Size = new System.Drawing.Size(200, 20);
            this.txtNombre.TabIndex = 1;
            this.txtNombre.TextChanged += new System.EventHandler(this.Buscar_Changed);
            // 
            // lblMarca
            // 
            this.lblMarca.Location = new System.Drawing.Point(470, 8);
            this.lblMarca.Name = "lblMarca";
            this.lblMarca.Size = new System.Drawing.Size(70, 18);
            this.lblMarca.Text = "Marca";
            // 
            // txtMarca
            // 
            this.txtMarca.Location = new System.Drawing.Point(545, 5);
            this.txtMarca.Name = "txtMarca";
            this.txtMarca.Size = new System.Drawing.Size(120, 20);
            this.txtMarca.TabIndex = 2;
            this.txtMarca.TextChanged += new System.EventHandler(this.Buscar_Changed);
            // 
            // lblModelo
            // 
            this.lblModelo.Location = new System.Drawing.Point(675, 8);
            this.lblModelo.Name = "lblModelo";
            this.lblModelo.Size = new System.Drawing.Size(70, 18);
            this.lblModelo.Text = "Modelo";
            // 
            // txtModelo
            // 
            this.txtModelo.Location = new System.Drawing.Point(750, 5);
            this.txtModelo.Name = "txtModelo";
            this.txtModelo.Size = new System.Drawing.Size(120, 20);
            this.txtModelo.TabIndex = 3;
            this.txtModelo.TextChanged += new System.EventHandler(this.Buscar_Changed);
            // 
            // lblArticulos
            // 
            this.lblArticulos.Location = new System.Drawing.Point(3, 36);
            this.lblArticulos.Name = "lblArticulos";
            this.lblArticulos.Size = new System.Drawing.Size(110, 18);
            this.lblArticulos.Text = "Mostrar Artículos";
            // 
            // chkNuevos
            // 
            this.chkNuevos.Checked = true;
            this.chkNuevos.Location = new System.Drawing.Point(120, 34);
            this.chkNuevos.Name = "chkNuevos";
            this.chkNuevos.Size = new System.Drawing.Size(90, 20);
            this.chkNuevos.TabIndex = 4;
            this.chkNuevos.Text = "Nuevos";
            this.chkNuevos.CheckedChanged += new System.EventHandler(this.Buscar_Changed);
            // 
            // chkUsados
            // 
            this.chkUsados.Checked = true;
            this.chkUsados.Location = new System.Drawing.Point(215, 34);
            this.chkUsados.Name = "chkUsados";
            this.chkUsados.Size = new System.Drawing.Size(90, 20);
            this.chkUsados.TabIndex = 5;
            this.chkUsados.Text = "Usados";
            this.chkUsados.CheckedChanged += new System.EventHandler(this.Buscar_Changed);
            // 
            // dgvArticulos
            // 
            this.dgvArticulos.AllowUserToAddRows = false;
            this.dgvArticulos.AllowUserToDeleteRows = false;
            this.dgvArticulos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvArticulos.AutoGenerateColumns = false;
            this.dgvArticulos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCodigo,
            this.colNombre,
            this.colName,
            this.colIV,
            this.colPrecio,
            this.colCategoria,
            this.colMarca,
            this.colModelo,
            this.colAnio,
            this.colTipo,
            this.colLado,
            this.colNotas});
            this.dgvArticulos.ReadOnly = true;
            this.dgvArticulos.Location = new System.Drawing.Point(12, 154);
            this.dgvArticulos.Name = "dgvArticulos";
            this.dgvArticulos.Size = new System.Drawing.Size(876, 320);
            this.dgvArticulos.TabIndex = 2;
            // 
            // colCodigo
            // 
            this.colCodigo.DataPropertyName = "art_codigo";
            this.colCodigo.HeaderText = "Código";
            this.colCodigo.Name = "colCodigo";
            // 
            // colNombre
            // 
            this.colNombre.DataPropertyName = "art_nombre";
            this.colNombre.HeaderText = "Nombre";
            this.colNombre.Name = "colNombre";
            // 
            // colName
            // 
            this.colName.DataPropertyName = "art_name";
            this.colName.HeaderText = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = false;
            // 
            // colIV
            // 
            this.colIV.DataPropertyName = "art_iv";
            this.colIV.HeaderText = "IV";
            this.colIV.Name = "colIV";
            // 
            // colPrecio
            // 
            this.colPrecio.DataPropertyName = "art_precio";
            this.colPrecio.HeaderText = "Precio";
            this.colPrecio.Name = "colPrecio";
            // 
            // colCategoria
            // 
            this.colCategoria.DataPropertyName = "art_categoria";
            this.colCategoria.HeaderText = "Categoria";
            this.colCategoria.Name = "colCategoria";
            // 
            // colMarca
            // 
            this.colMarca.DataPropertyName = "art_marca";
            this.colMarca.HeaderText = "Marca";
            this.colMarca.Name = "colMarca";
            // 
            // colModelo
            // 
            this.colModelo.DataPropertyName = "art_modelo";
            this.colModelo.HeaderText = "Modelo";
            this.colModelo.Name = "colModelo";
            // 
            // colAnio
            // 
            this.colAnio.DataPropertyName = "art_anio";
            this.colAnio.HeaderText = "Año";
            this.colAnio.Name = "colAnio";
            // 
            // colTipo
            // 
            this.colTipo.DataPropertyName = "art_tipo";
            this.colTipo.HeaderText = "Tipo";
            this.colTipo.Name = "colTipo";
            // 
            // colLado
            // 
            this.colLado.DataPropertyName = "art_lado";
            this.colLado.HeaderText = "Lado";
            this.colLado.Name = "colLado";
            // 
            // colNotas
            // 
            this.colNotas.DataPropertyName = "art_notas";
            this.colNotas.HeaderText = "Notas";
            this.colNotas.Name = "colNotas";
            // 
            // lblTotalEti
            // 
            this.lblTotalEti.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTotalEti.Location = new System.Drawing.Point(12, 484);
            this.lblTotalEti.Name = "lblTotalEti";
            this.lblTotalEti.Size = new System.Drawing.Size(110, 18);
            this.lblTotalEti.Text = "Total de registros";
            // 
            // lblTotal
            // 
            this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTotal.Location = new System.Drawing.Point(125, 484);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(80, 18);
            this.lblTotal.Text = "0";
            // 
            // btnNombre
            // 
            this.btnNombre.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNombre.ImagenMouseEnter = "";
            this.btnNombre.ImagenMouseLeave = "";
            this.btnNombre.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnNombre.UseVisualStyleBackColor = true;
            this.btnNombre.Location = new System.Drawing.Point(732, 484);
            this.btnNombre.Name = "btnNombre";
            this.btnNombre.Size = new System.Drawing.Size(75, 80);
            this.btnNombre.TabIndex = 3;
            this.btnNombre.Text = "Nombre de equipo";
            this.btnNombre.Click += new System.EventHandler(this.btnNombre_Click);
            // 
            // btnSalir
            // 
            this.btnSalir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSalir.Image = global::Norrelin.GuiadePrecios.Properties.Resources.btnSalir2;
            this.btnSalir.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSalir.ImagenMouseEnter = "btnSalir1";
            this.btnSalir.ImagenMouseLeave = "btnSalir2";
            this.btnSalir.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSalir.UseVisualStyleBackColor = true;
            this.btnSalir.Location = new System.Drawing.Point(813, 484);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(75, 80);
            this.btnSalir.TabIndex = 4;
            this.btnSalir.Text = "Salir";
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // GuiadePrecios
            // 
            this.ClientSize = new System.Drawing.Size(900, 610);
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.lblSistemaBase);
            this.Controls.Add(this.llblBuscarArticulos);
            this.Controls.Add(this.pnlBuscar);
            this.Controls.Add(this.dgvArticulos);
            this.Controls.Add(this.lblTotalEti);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.btnNombre);
            this.Controls.Add(this.btnSalir);
            this.Name = "GuiadePrecios";
            this.Text = ":::. Guía de Precios Norrelin .:::";
            this.Load += new System.EventHandler(this.GuiadePrecios_Load);
            this.pnlBuscar.ResumeLayout(false);
            this.pnlBuscar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvArticulos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Label lblTitulo;
        public System.Windows.Forms.Label lblSistemaBase;
        public System.Windows.Forms.LinkLabel llblBuscarArticulos;
        private System.Windows.Forms.Panel pnlBuscar;
        public System.Windows.Forms.Label lblCodigo;
        private System.Windows.Forms.TextBox txtCodigo;
        public System.Windows.Forms.Label lblNombre;
        private System.Windows.Forms.TextBox txtNombre;
        public System.Windows.Forms.Label lblMarca;
        private System.Windows.Forms.TextBox txtMarca;
        public System.Windows.Forms.Label lblModelo;
        private System.Windows.Forms.TextBox txtModelo;
        public System.Windows.Forms.Label lblArticulos;
        public System.Windows.Forms.CheckBox chkNuevos;
        public System.Windows.Forms.CheckBox chkUsados;
        public System.Windows.Forms.DataGridView dgvArticulos;
        public System.Windows.Forms.Label lblTotalEti;
        private System.Windows.Forms.Label lblTotal;
        public Norrelin.GuiadePrecios.ClaseButton btnNombre;
        public Norrelin.GuiadePrecios.ClaseButton btnSalir;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIV;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrecio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCategoria;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMarca;
        private System.Windows.Forms.DataGridViewTextBoxColumn colModelo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAnio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLado;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNotas;
    }
}
