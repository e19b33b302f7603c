namespace Herramientas
{
    /// <summary>
    /// What the next SalvarBaseDatos of a record class does.
    /// </summary>
    public enum OperacionSql { SinOperacion, Agregar, Modificar }

    public enum TipoPedidoVenta { PedidoNormal = 1 }
}
