using System;
using System.Data;
using System.Reflection;

namespace Mayoreo.Datasets
{
    /// <summary>
    /// Base of the typed tables: rows of type TFila, which the table can be enumerated as.
    /// </summary>
    public class TablaTipada<TFila> : TypedTableBase<TFila> where TFila : DataRow
    {
        public TablaTipada(string nombre, params object[] columnas)
        {
            TableName = nombre;
            for (int i = 0; i < columnas.Length; i += 2) Columns.Add((string)columnas[i], (Type)columnas[i + 1]);
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return (DataRow)Activator.CreateInstance(typeof(TFila), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { builder }, null);
        }

        protected override Type GetRowType() { return typeof(TFila); }
    }
}
