namespace Mayoreo.Clases.Herramientas
{
    /// <summary>
    /// The price list an order is sold at; the values are those of the price-type option sets.
    /// </summary>
    public enum TipoPrecio { Flota = 2, Mayorista = 3 }
}
