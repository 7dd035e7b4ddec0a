-- Artículos de la Guía de Precios: una columna por cada columna de dgvArticulos, en orden.
CREATE TABLE articulos (
    art_codigo VARCHAR(20) NOT NULL PRIMARY KEY,
    art_nombre VARCHAR(100) NOT NULL,
    art_name VARCHAR(100) NOT NULL DEFAULT '',
    art_iv DECIMAL(12,2) NOT NULL DEFAULT 0,
    art_precio DECIMAL(12,2) NOT NULL DEFAULT 0,
    art_categoria VARCHAR(50) NOT NULL DEFAULT '',
    art_marca VARCHAR(50) NOT NULL DEFAULT '',
    art_modelo VARCHAR(50) NOT NULL DEFAULT '',
    art_anio INT NULL,
    art_tipo VARCHAR(5) NOT NULL,
    art_lado VARCHAR(20) NOT NULL DEFAULT '',
    art_notas VARCHAR(255) NOT NULL DEFAULT ''
);
