-- The tables, functions and lookup rows that the program's SQL and record classes use,
-- in their plainest working form. Loading it again starts from empty schemas.
set client_min_messages = warning;
drop schema if exists mayoreo cascade;
drop schema if exists autorizaciones_precio cascade;
drop schema if exists pocketpc cascade;
drop schema if exists funciones cascade;
drop schema if exists public cascade;
create schema public;
create schema mayoreo;
create schema autorizaciones_precio;
create schema pocketpc;
create schema funciones;

create table public.localidades (
  sucursal varchar(5) primary key,
  descripcion varchar(100) not null,
  direccion varchar(300) not null default '',
  telefono varchar(50) not null default '',
  fax varchar(50) not null default '',
  correo_ventas varchar(100) not null default '',
  correo_sucursal varchar(100) not null default '',
  activa boolean not null default true,
  impuesto numeric(5,2) not null default 15,
  fecha_facturacion timestamp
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
  descuento numeric(14,2) not null default 0,
  cantidad_asignada int not null default 0,
  backorder int not null default 0,
  cantidad_facturada int not null default 0,
  listo_para_facturar int not null default 0,
  cantidad_enviado_a_bodega int not null default 0,
  precioventa_autorizado numeric(14,2),
  descuento_autorizado numeric(14,2) not null default 0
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
  fax varchar(50) not null default '',
  limitecredito numeric(14,2) not null default 0,
  creditohabilitado boolean not null default true,
  mecanico varchar(100),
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
  especial boolean not null default false,
  facturable boolean not null default true,
  oemsecundarios varchar(300) not null default '',
  informacion_adicional text not null default ''
);

-- Every product has a stock row in every branch, from the moment it is created.
create function public.producto_crear_inventario() returns trigger language plpgsql as $$
begin
  insert into public.inventario (codigoproducto, sucursal) select new.codigoproducto, loc.sucursal from public.localidades loc;
  return new;
end $$;

create table public.producto_equivalente (
  codigoproducto_base varchar(30) not null references public.producto,
  codigoproducto_equivalente varchar(30) not null references public.producto,
  primary key (codigoproducto_base, codigoproducto_equivalente)
);

create table public.inventario (
  codigoproducto varchar(30) not null references public.producto,
  sucursal varchar(5) not null references public.localidades,
  cantidad int not null default 0,
  primary key (codigoproducto, sucursal)
);

create trigger producto_crear_inventario after insert on public.producto
  for each row execute function public.producto_crear_inventario();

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

-- The movements of the credit accounts: invoices owed (cargo, with their due date) and
-- payments (credito).
create table public.movimientosclientes (
  movimientoid serial primary key,
  cuentacredito varchar(20) not null references public.clientescredito,
  fecha date not null default current_date,
  fechavencimiento date,
  documento varchar(30) not null default '',
  cargo numeric(14,2) not null default 0,
  credito numeric(14,2) not null default 0
);

-- What an account owes on documents past their due date, less all it has paid.
create function public.ft_saldo_vencido(varchar) returns numeric language sql stable as $$
  select greatest(coalesce(sum(cargo) filter (where fechavencimiento < current_date), 0) - coalesce(sum(credito), 0), 0)
  from public.movimientosclientes where cuentacredito = $1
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

-- The price list of the order screens: a line per enabled product, with its stock in the
-- wholesale branch and the sale price of the price type (2 Flota, 3 Mayorista).
create view mayoreo.lista_precio_productos as
  select pro.codigoproducto, pro.oem::varchar, pro.descripcion::varchar,
         coalesce((select inv.cantidad from public.inventario inv where inv.codigoproducto = pro.codigoproducto and inv.sucursal = '80'), 0) as inventario,
         pro.precio_flota::numeric as precioflota, pro.precio_mayorista::numeric as preciomayorista, 0 as cantidadpedido, pro.marca::varchar,
         0::numeric as subtotal, pro.facturable,
         upper(pro.codigoproducto || ' ' || pro.oem || ' ' || pro.oemsecundarios || ' ' || pro.descripcion || ' ' || pro.marca)::varchar as texto,
         exists (select 1 from public.producto_equivalente eq where eq.codigoproducto_base = pro.codigoproducto) as tiene_equivalentes,
         pro.oemsecundarios::varchar, pro.informacion_adicional <> '' as ti,
         (case when pro.informacion_adicional <> '' then 'Info' else '' end)::varchar as iti, pro.es_mayoreable
  from public.producto pro
  where not pro.inhabilitado;

create function mayoreo.sp_devuelve_lista_precio_para_pedidos_de_venta(int)
returns table (codigoproducto varchar, oem varchar, descripcion varchar, inventario int, precioflota numeric, preciomayorista numeric,
               precioventa numeric, cantidadpedido int, marca varchar, subtotal numeric, facturable boolean, texto varchar,
               tiene_equivalentes boolean, oemsecundarios varchar, ti boolean, iti varchar)
language sql stable as $$
  select l.codigoproducto, l.oem, l.descripcion, l.inventario, l.precioflota, l.preciomayorista,
         case $1 when 2 then l.precioflota else l.preciomayorista end, l.cantidadpedido, l.marca, l.subtotal, l.facturable, l.texto,
         l.tiene_equivalentes, l.oemsecundarios, l.ti, l.iti
  from mayoreo.lista_precio_productos l
  where l.es_mayoreable
  order by l.codigoproducto
$$;

-- The whole catalogue, narrowed by two texts, for products the price list does not show.
create function mayoreo.sp_devuelve_lista_precio_para_pedidos_de_venta_busqueda_rapida(int, varchar, varchar)
returns table (codigoproducto varchar, oem varchar, descripcion varchar, inventario int, precioflota numeric, preciomayorista numeric,
               precioventa numeric, cantidadpedido int, marca varchar, subtotal numeric, facturable boolean, texto varchar,
               tiene_equivalentes boolean, oemsecundarios varchar, ti boolean, iti varchar)
language sql stable as $$
  select l.codigoproducto, l.oem, l.descripcion, l.inventario, l.precioflota, l.preciomayorista,
         case $1 when 2 then l.precioflota else l.preciomayorista end, l.cantidadpedido, l.marca, l.subtotal, l.facturable, l.texto,
         l.tiene_equivalentes, l.oemsecundarios, l.ti, l.iti
  from mayoreo.lista_precio_productos l
  where l.texto like '%' || upper($2) || '%' and l.texto like '%' || upper(coalesce($3, '')) || '%'
  order by l.codigoproducto
$$;

-- The equivalent products of one product, as lines of the price list.
create function mayoreo.sp_devuelve_lista_precio_para_pedidos_de_venta_equivalentes(varchar, int)
returns table (codigoproducto_base varchar, codigoproducto_equivalente varchar, oem varchar, descripcion varchar, inventario int,
               precioflota numeric, preciomayorista numeric, precioventa numeric, cantidadpedido int, marca varchar, subtotal numeric,
               facturable boolean, texto varchar, oemsecundarios varchar, ti boolean, iti varchar)
language sql stable as $$
  select eq.codigoproducto_base, l.codigoproducto, l.oem, l.descripcion, l.inventario, l.precioflota, l.preciomayorista,
         case $2 when 2 then l.precioflota else l.preciomayorista end, l.cantidadpedido, l.marca, l.subtotal, l.facturable, l.texto,
         l.oemsecundarios, l.ti, l.iti
  from public.producto_equivalente eq
  join mayoreo.lista_precio_productos l on l.codigoproducto = eq.codigoproducto_equivalente
  where eq.codigoproducto_base = $1
  order by l.codigoproducto
$$;

-- The saved quick views of the price list and the filters of each.
create table funciones.querybuilder_consultas_predefinidas (
  query varchar(100) primary key
);

create table funciones.querybuilder_consultas_predefinidas_detalle (
  id serial primary key,
  query varchar(100) not null references funciones.querybuilder_consultas_predefinidas,
  codigoproducto_like varchar(30),
  marca_like varchar(60),
  descripcion_like varchar(100),
  oem_like varchar(60)
);

-- The invoices and their lines.
create table public.facturas (
  numerofactura varchar(20) primary key,
  sucursal varchar(5) not null,
  fecha timestamp not null default localtimestamp,
  pedidoid varchar(20) references mayoreo.pedidos,
  cuentacredito varchar(20),
  codigocliente varchar(20),
  nombrecliente varchar(200) not null default '',
  rtn varchar(20),
  tipo_documento int,
  tipofactura int not null default 1,
  formapago int not null default 1,
  diasplazo int not null default 0,
  codigovendedor varchar(10),
  subtotal numeric(14,2) not null default 0,
  descuento numeric(14,2) not null default 0,
  impuesto numeric(14,2) not null default 0,
  total numeric(14,2) not null default 0,
  observaciones text,
  tasacambio numeric(14,4) not null default 1,
  origen int not null default 1,
  tipofacturacion varchar(20),
  nula boolean not null default false
);

create table public.facturasdetalle (
  facturadetalleid serial primary key,
  numerofactura varchar(20) not null references public.facturas,
  codigoproducto varchar(30) not null,
  descripcion varchar(200) not null default '',
  cantidad int not null,
  precio numeric(14,2) not null,
  descuento numeric(14,2) not null default 0,
  subtotal numeric(14,2) not null default 0
);

create sequence public.facturas_numero;

-- The next invoice number of a branch.
create function public.sp_generar_numero_factura(varchar) returns varchar language sql as $$
  select $1 || '-' || lpad(nextval('public.facturas_numero')::text, 8, '0') $$;

-- The customers; 99X-99 is the walk-in customer of cash invoices.
create table public.clientes (
  codigocliente varchar(20) primary key,
  nombre varchar(200) not null
);
insert into public.clientes values ('99X-99', 'CLIENTE DE CONTADO');

create table public.tipo_documento_cliente (
  tipo_documento_id int primary key,
  descripcion varchar(50) not null,
  nulo boolean not null default false
);
insert into public.tipo_documento_cliente values (1, 'RTN'), (2, 'IDENTIDAD'), (3, 'PASAPORTE');

-- The global parameters: taxes and commissions in percent, and the invoice amount from which
-- the buyer must be identified.
create table public.parametros (
  impuesto_ventas numeric(5,2) not null,
  impuesto_comisiones numeric(5,2) not null,
  comision_tarjetas numeric(5,2) not null,
  comision_mecanico numeric(5,2) not null,
  monto_requiere_identificacion numeric(14,2) not null
);
insert into public.parametros values (15, 12.5, 3.5, 2, 10000);

create table public.monedas_cambio (
  monedaorigen int not null,
  monedadestino int not null,
  tasa numeric(14,4) not null,
  primary key (monedaorigen, monedadestino)
);
insert into public.monedas_cambio values (2, 1, 24.5);

-- The sellers' commission rates by branch, price type and invoice type (1 cash, 2 credit).
create table public.comisiones_vendedor (
  sucursal varchar(5) not null,
  tipoprecio int not null,
  tipofactura int not null,
  porcentaje numeric(5,2) not null,
  primary key (sucursal, tipoprecio, tipofactura)
);
insert into public.comisiones_vendedor values ('80', 3, 1, 3), ('80', 3, 2, 2), ('80', 2, 1, 2), ('80', 2, 2, 1.5);

create table public.comisiones_vendedores (
  numerofactura varchar(20) not null references public.facturas,
  codigovendedor varchar(10),
  comision numeric(14,2) not null,
  fecha timestamp not null,
  escredito boolean not null
);

create table public.comisiones_mecanicos (
  numerofactura varchar(20) not null references public.facturas,
  mecanico varchar(100) not null,
  comision numeric(14,2) not null
);

-- The vehicles each product fits.
create table public.producto_aplicaciones (
  codigoproducto varchar(30) not null references public.producto,
  aplicacion varchar(200) not null
);

-- The seller commissions recorded for a range of invoices of a branch.
create function funciones.generar_comisiones(varchar, varchar, varchar) returns numeric language sql stable as $$
  select coalesce(sum(com.comision), 0) from public.comisiones_vendedores com join public.facturas fac on fac.numerofactura = com.numerofactura
  where fac.numerofactura between $1 and $2 and fac.sucursal = $3
$$;

-- The local orders that send an order's lines to the warehouse.
create table mayoreo.pedidos_locales (
  pedidolocalid serial primary key,
  pedidoid varchar(20) not null references mayoreo.pedidos,
  fecha timestamp not null default localtimestamp,
  limite_excedido boolean not null default false,
  saldo_vencido boolean not null default false,
  usuario_autoriza varchar(60),
  destino_factura int,
  identificacion varchar(20),
  nombrecliente varchar(200),
  tipo_documento int
);

create table mayoreo.pedidos_locales_detalle (
  pedidolocalid int not null references mayoreo.pedidos_locales,
  codigoproducto varchar(30) not null,
  cantidad int not null
);

-- Requisitions: products asked from one branch for another.
create table mayoreo.requisiciones (
  requisicionid serial primary key,
  referencia text not null default '',
  pedidoid varchar(20),
  sucursalorigen varchar(5) not null,
  sucursaldestino varchar(5) not null,
  fecha timestamp not null default localtimestamp
);

create table mayoreo.requisiciones_detalle (
  requisicionid int not null references mayoreo.requisiciones,
  codigoproducto varchar(30) not null,
  cantidad int not null
);

-- Purchases on their way from the suppliers.
create table public.compras_transito (
  numero_pedido varchar(20) not null,
  proveedor varchar(100) not null,
  codigoproducto varchar(30) not null,
  oem varchar(60) not null default '',
  cantidad int not null,
  fecha_llegada date
);

-- The permissions of each database user: one character a permission, 1 granted.
create table public.usuarios_permisos (
  usuario varchar(60) primary key,
  permisos varchar(16) not null
);

-- The invoices of an order that carry a product, as one text.
create function mayoreo.sp_devuelve_producto_en_facturas(varchar, varchar) returns text language sql stable as $$
  select coalesce(string_agg('Factura ' || fac.numerofactura || ': ' || det.cantidad || ' unidad(es)', E'\n' order by fac.numerofactura), '')
  from public.facturas fac join public.facturasdetalle det on det.numerofactura = fac.numerofactura
  where fac.pedidoid = $1 and det.codigoproducto = $2 and not fac.nula
$$;

-- The lines of an order for its administration: ordered, assigned, pending and invoiced
-- quantities, the stock of the wholesale branch, and the prices.
create function mayoreo.sp_consulta_detalle_pedido_administracion(varchar)
returns table (codigoproducto varchar, oem varchar, descripcion varchar, cantidadpedido int, inventario int, cantidadasignado int,
               backorder int, cantidadfacturado int, textotooltip text, precioventa_original numeric, precioventa_autorizado numeric,
               descuento_autorizado numeric, listo_para_facturar int, cantidad_enviado_a_bodega int)
language sql stable as $$
  select det.codigoproducto, det.oem, pro.descripcion, det.cantidad,
         coalesce((select inv.cantidad from public.inventario inv where inv.codigoproducto = det.codigoproducto and inv.sucursal = '80'), 0),
         det.cantidad_asignada, det.backorder, det.cantidad_facturada, ''::text, det.precioventa,
         coalesce(det.precioventa_autorizado, det.precioventa), det.descuento_autorizado, det.listo_para_facturar, det.cantidad_enviado_a_bodega
  from mayoreo.pedidosdetalle det join public.producto pro on pro.codigoproducto = det.codigoproducto
  where det.pedidoid = $1
  order by det.codigoproducto
$$;

-- The lines of an order to invoice: what the administrator assigned, and what stays pending.
create function mayoreo.sp_consulta_detalle_factura_backorder(varchar)
returns table (codigoproducto varchar, oem varchar, descripcion varchar, inventario int, cantidadasignada int, cantidadbackorder int,
               precio numeric, descuento numeric, subtotal numeric)
language sql stable as $$
  select det.codigoproducto, det.oem, pro.descripcion,
         coalesce((select inv.cantidad from public.inventario inv where inv.codigoproducto = det.codigoproducto and inv.sucursal = '80'), 0),
         det.cantidad_asignada, greatest(det.cantidad - det.cantidad_facturada - det.cantidad_asignada, 0),
         coalesce(det.precioventa_autorizado, det.precioventa), det.descuento_autorizado,
         det.cantidad_asignada * (coalesce(det.precioventa_autorizado, det.precioventa) - det.descuento_autorizado)
  from mayoreo.pedidosdetalle det join public.producto pro on pro.codigoproducto = det.codigoproducto
  where det.pedidoid = $1
  order by det.codigoproducto
$$;

-- Closes an order: what each line still lacks becomes its backorder, and goes to a new
-- generated order that refers to it. Returns the new order's number, or NULL.
create function mayoreo.sp_cerrar_pedido_venta(p_pedidoid varchar) returns varchar language plpgsql as $$
declare
  v_nuevo varchar;
begin
  update mayoreo.pedidosdetalle set backorder = greatest(cantidad - cantidad_facturada, 0), cantidad_asignada = 0 where pedidoid = p_pedidoid;
  update mayoreo.pedidos set pedido_cerrado = true where pedidoid = p_pedidoid;
  if exists (select 1 from mayoreo.pedidosdetalle where pedidoid = p_pedidoid and backorder > 0) then
    v_nuevo := mayoreo.sp_generar_numero_pedido_mayoreo();
    insert into mayoreo.pedidos (pedidoid, estadopedido, cuentacredito, nombrecliente, direccion, telefonos, fax, email, nombrecontacto,
                                 celularcontacto, codigovendedor, observaciones, emailcontacto, pedido_generado, tipoprecio, tipofactura,
                                 diasplazo, sucursal, tipopedido, pedidoreferenciaid)
      select v_nuevo, '2', cuentacredito, nombrecliente, direccion, telefonos, fax, email, nombrecontacto, celularcontacto, codigovendedor,
             observaciones, emailcontacto, true, tipoprecio, tipofactura, diasplazo, sucursal, 2, pedidoid
      from mayoreo.pedidos where pedidoid = p_pedidoid;
    insert into mayoreo.pedidosdetalle (pedidoid, codigoproducto, oem, cantidad, precioventa, descuento, precioventa_autorizado, descuento_autorizado)
      select v_nuevo, codigoproducto, oem, backorder, precioventa, descuento, precioventa_autorizado, descuento_autorizado
      from mayoreo.pedidosdetalle where pedidoid = p_pedidoid and backorder > 0;
  end if;
  return v_nuevo;
end $$;

-- The invoicing of an order ends here: it is marked invoiced and closed with its backorder.
create function mayoreo.sp_llamar_funcion_cerrar_pedido_y_enviar_a_backorder(varchar) returns varchar language plpgsql as $$
begin
  update mayoreo.pedidos set pedido_facturado = true where pedidoid = $1;
  return mayoreo.sp_cerrar_pedido_venta($1);
end $$;

-- Whether a credit account is over its limit, and whether it is uncollectible.
create function public.ft_proc_retorna_limite_credito_excedido(varchar)
returns table (limite_excedido boolean, es_incobrable boolean) language sql stable as $$
  select cl.limitecredito > 0 and coalesce((select sum(mov.cargo) - sum(mov.credito) from public.movimientosclientes mov
                                             where mov.cuentacredito = cl.cuentacredito), 0) > cl.limitecredito,
         cl.es_incobrable
  from public.clientescredito cl where cl.cuentacredito = $1
$$;

-- The log of the state changes of the orders.
create table mayoreo.pedidos_cambios_estado (
  pedidoid varchar(20) not null references mayoreo.pedidos,
  estadopedido varchar(2) not null references mayoreo.pedidos_estados,
  fechahora timestamp not null default localtimestamp,
  usuario varchar(60) not null default current_user
);

-- Sets an order's state and logs the change.
create function mayoreo.sp_registrar_cambio_estado_en_pedido(varchar, varchar) returns void language sql as $$
  update mayoreo.pedidos set estadopedido = $2 where pedidoid = $1;
  insert into mayoreo.pedidos_cambios_estado (pedidoid, estadopedido) values ($1, $2);
$$;

-- The reason written on the requisitions made for an order.
create function mayoreo.sp_devuelve_texto_motivo_razon_requisicion(varchar, varchar, varchar) returns text language sql stable as $$
  select 'PEDIDO MAYOREO No. ' || $1 || coalesce(nullif(' CUENTA ' || $2, ' CUENTA '), '') || ' CLIENTE ' || $3
$$;

-- Sends the assigned lines of an order to the warehouse as a local order, with the credit and
-- fiscal data it was authorized with. Returns the local order's number.
create function mayoreo.sp_generar_pedido_local_para_facturar_en_mayoreo_v2(p_pedidoid varchar, p_limite_exedido boolean, p_saldo_vencido boolean,
    p_usuario_autoriza varchar, p_destino_factura int, p_df_identificacion varchar, p_df_nombrecliente varchar, p_tipo_documento int,
    p_sistema_nuevo boolean) returns int language plpgsql as $$
declare
  v_local int;
begin
  insert into mayoreo.pedidos_locales (pedidoid, limite_excedido, saldo_vencido, usuario_autoriza, destino_factura, identificacion,
                                       nombrecliente, tipo_documento)
    values (p_pedidoid, p_limite_exedido, p_saldo_vencido, p_usuario_autoriza, p_destino_factura, p_df_identificacion, p_df_nombrecliente,
            p_tipo_documento)
    returning pedidolocalid into v_local;
  insert into mayoreo.pedidos_locales_detalle (pedidolocalid, codigoproducto, cantidad)
    select v_local, codigoproducto, cantidad_asignada from mayoreo.pedidosdetalle where pedidoid = p_pedidoid and cantidad_asignada > 0;
  update mayoreo.pedidosdetalle set cantidad_enviado_a_bodega = cantidad_enviado_a_bodega + cantidad_asignada,
                                    listo_para_facturar = listo_para_facturar + cantidad_asignada
    where pedidoid = p_pedidoid and cantidad_asignada > 0;
  return v_local;
end $$;
