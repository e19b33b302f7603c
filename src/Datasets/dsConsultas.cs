using System.Data;

namespace Mayoreo.Datasets
{
    /// <summary>
    /// The lookup tables of the screens.
    /// </summary>
    public class dsConsultas : DataSet
    {
        public ClienteCreditoDataTable ClienteCredito = new ClienteCreditoDataTable();

        public dsConsultas()
        {
            DataSetName = "dsConsultas";
            Tables.Add(ClienteCredito);
        }

        public class ClienteCreditoDataTable : DataTable
        {
            public ClienteCreditoDataTable() : base("ClienteCredito")
            {
                Columns.Add("cuentacredito", typeof(string));
                Columns.Add("nombre", typeof(string));
            }
        }
    }
}
