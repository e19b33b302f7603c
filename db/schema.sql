-- The tables, functions and lookup rows that the program's SQL and record classes use,
-- in their plainest working form. Loading it again starts from empty schemas.
set client_min_messages = warning;
drop schema if exists mayoreo cascade;
drop schema if exists autorizaciones_precio cascade;
drop schema if exists pocketpc cascade;
drop schema if exists public cascade;
create schema public;
create schema mayoreo;
create schema autorizaciones_precio;
create schema pocketpc;

create table public.localidades (
  sucursal varchar(5) primary key,
  descripcion varchar(100) not null,
  direccion varchar(300) not null default '',
  telefono varchar(50) not null default '',
  fax varchar(50) not null default '',
  correo_ventas varchar(100) not null default '',
  correo_sucursal varchar(100) not null default '',
  activa boolean not null default true
);
insert into public.localidades (sucursal, descripcion) values
  ('00', 'BODEGA'), ('01', 'CBA'), ('04', 'SPS'), ('05', 'TEG'), ('80', 'MAYOREO');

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

create table public.clientescredito (
  cuentacredito varchar(20) primary key,
  codigocliente varchar(20) not null,
  nombre varchar(200) not null,
  rtn varchar(20) not null default '',
  telefono1 varchar(50) not null default '',
  telefono2 varchar(50) not null default '',
  direccion varchar(300) not null default '',
  diasplazo int not null default 30,
  vendedor varchar(10),
  activo boolean not null default true,
  es_incobrable boolean not null default false
);

-- The credit customers of the offline download: the active ones that can still be collected.
create function public.ft_get_registros_clientescredito_v2()
returns table (cuentacredito varchar, codigocliente varchar, nombre varchar, rtn varchar, telefono1 varchar,
               telefono2 varchar, direccion varchar, diasplazo int, vendedor varchar)
language sql stable as $$
  select cl.cuentacredito, cl.codigocliente, cl.nombre, cl.rtn, cl.telefono1, cl.telefono2, cl.direccion,
         cl.diasplazo, cl.vendedor
  from public.clientescredito cl
  where cl.activo and not cl.es_incobrable
  order by cl.cuentacredito
$$;

create table public.producto (
  codigoproducto varchar(30) primary key,
  oem varchar(60) not null default '',
  descripcion varchar(200) not null,
  marca varchar(60) not null default '',
  precio_mayorista numeric(14,2) not null default 0,
  precio_flota numeric(14,2) not null default 0,
  precio_detalle numeric(14,2) not null default 0,
  inhabilitado boolean not null default false,
  es_mayoreable boolean not null default true,
  especial boolean not null default false
);

create table public.inventario (
  codigoproducto varchar(30) not null references public.producto,
  sucursal varchar(5) not null references public.localidades,
  cantidad int not null default 0,
  primary key (codigoproducto, sucursal)
);

-- The price of a product for a branch under each price list, from the product's prices.
create function autorizaciones_precio.producto_calcular_precio_mayorista(varchar, varchar, int, int)
returns table (precio numeric) language sql stable as $$
  select precio_mayorista from public.producto where codigoproducto = $1 $$;
create function autorizaciones_precio.producto_calcular_precio_flota(varchar, varchar, int, int)
returns table (precio numeric) language sql stable as $$
  select precio_flota from public.producto where codigoproducto = $1 $$;
create function autorizaciones_precio.producto_calcular_precio_detalle(varchar, varchar, int, int)
returns table (precio numeric) language sql stable as $$
  select precio_detalle from public.producto where codigoproducto = $1 $$;

-- The company's own data, printed on documents and labels.
create table public.empresa (
  empresaid int primary key default 1,
  direccion varchar(200) not null,
  telefono varchar(50) not null,
  ciudadpais varchar(100) not null,
  fax varchar(50) not null
);
insert into public.empresa (direccion, telefono, ciudadpais, fax)
  values ('Calle Ejemplo 1, Colonia Modelo', 'Tel: (000) 0000-0000', 'Ciudad Ejemplo, Pais Ejemplo', 'Fax: (000) 0000-0000');

-- A packing request of an invoiced order, and the boxes it was packed in.
create table pocketpc.solicitudes_empaque (
  solicitudid serial primary key,
  pedidoid varchar(20) not null references mayoreo.pedidos,
  numerofactura varchar(20) not null
);

create table pocketpc.cajas (
  cajaid serial primary key,
  solicitudid int not null references pocketpc.solicitudes_empaque,
  numero_caja int not null
);

-- One row per box label of a request.
create function pocketpc.rpt_etiquetas_caja_de_pedido(int)
returns table (cajaid int, numero_caja varchar, numerofactura varchar, nombrecliente varchar, pedidoid varchar,
               direccionpedido varchar, empresadireccion varchar, empresatelefono varchar,
               empresaciudadpais varchar, empresafax varchar)
language sql stable as $$
  select c.cajaid, ('CAJA-' || c.numero_caja)::varchar, s.numerofactura, p.nombrecliente, p.pedidoid, p.direccion,
         e.direccion, e.telefono, e.ciudadpais, e.fax
  from pocketpc.cajas c
  join pocketpc.solicitudes_empaque s on s.solicitudid = c.solicitudid
  join mayoreo.pedidos p on p.pedidoid = s.pedidoid
  cross join public.empresa e
  where c.solicitudid = $1
  order by c.numero_caja
$$;

-- The credit customers that can be chosen for an order: active and not uncollectible.
create function public.ft_get_clientescredito_noincobrable()
returns table (cuentacredito varchar, nombre varchar)
language sql stable as $$
  select cl.cuentacredito, cl.nombre
  from public.clientescredito cl
  where cl.activo and not cl.es_incobrable
  order by cl.nombre
$$;
