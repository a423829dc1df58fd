-- The columns the order screen (TelaPedido) reads when it opens, added where missing: the
-- boxes of the items and the products of its reference lookup.
ALTER TABLE cadastro_caixas ADD COLUMN IF NOT EXISTS unidades numeric(15,3) DEFAULT 0;
-- The supplier's own reference of a product, which the order items' reference lookup lists.
ALTER TABLE produto ADD COLUMN IF NOT EXISTS produto_fornecedor varchar(30);
