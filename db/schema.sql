-- The tables, functions and lookup rows that the program's SQL and record classes use,
-- in their plainest working form. Loading it again starts from empty schemas.
set client_min_messages = warning;
drop schema if exists mayoreo cascade;
drop schema if exists public cascade;
create schema public;
create schema mayoreo;

create table public.vendedores (
  codigovendedor varchar(10) primary key,
  nombre varchar(100) not null,
  clave varchar(50) not null default '',
  sucursal varchar(5) not null default '80',
  activo boolean not null default true,
  es_mayorista boolean not null default true
);

create table mayoreo.pedidos_estados (
  estadopedido varchar(2) primary key,
  descripcion varchar(50) not null,
  orden int not null
);
insert into mayoreo.pedidos_estados values
  ('1', 'NUEVO', 1), ('2', 'GENERADO', 2), ('3', 'GUARDADO', 3), ('4', 'FACTURADO', 4), ('8', 'ANULADO', 8);

create sequence mayoreo.pedidos_numero;

create table mayoreo.pedidos (
  pedidoid varchar(20) primary key,
  fechahora timestamp not null default localtimestamp,
  estadopedido varchar(2) not null default '1' references mayoreo.pedidos_estados,
  cuentacredito varchar(20),
  nombrecliente varchar(200),
  direccion varchar(300),
  telefonos varchar(100),
  fax varchar(50),
  email varchar(100),
  nombrecontacto varchar(100),
  celularcontacto varchar(50),
  codigovendedor varchar(10),
  observaciones text,
  emailcontacto varchar(100),
  pedido_generado boolean not null default false,
  tipoprecio int not null,
  pedido_facturado boolean not null default false,
  nulo boolean not null default false,
  tipofactura int not null default 1,
  diasplazo int not null default 0,
  sucursal varchar(5) not null default '80',
  pedido_cerrado boolean not null default false,
  tipopedido int not null default 1,
  pedidoreferenciaid varchar(20)
);

create table mayoreo.pedidosdetalle (
  detalleid serial primary key,
  pedidoid varchar(20) not null references mayoreo.pedidos,
  codigoproducto varchar(30) not null,
  oem varchar(60),
  cantidad int not null,
  precioventa numeric(14,2) not null,
  descuento numeric(14,2) not null default 0
);

-- The next order number, drawn on the server so that every station numbers from one sequence.
create function mayoreo.sp_generar_numero_pedido_mayoreo() returns varchar
language sql as $$ select nextval('mayoreo.pedidos_numero')::varchar $$;
