// Replacement of Devart's Devart.Data.PostgreSql provider (commercial, served by no registry):
// only the members this program calls, doing the real database work through Npgsql.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Npgsql;
using NpgsqlTypes;

namespace Devart.Data.PostgreSql
{
    public enum PgSqlType { VarChar, Int, Boolean, Numeric, Char }

    public class PgSqlConnection : IDisposable
    {
        private readonly NpgsqlConnectionStringBuilder datos;
        internal NpgsqlConnection Interna;

        public PgSqlConnection(string cadena)
        {
            datos = new NpgsqlConnectionStringBuilder(cadena);
            Interna = new NpgsqlConnection(datos.ConnectionString);
        }

        public string ConnectionString { get { return datos.ConnectionString; } }

        public string Password
        {
            get { return datos.Password; }
            set
            {
                datos.Password = value;
                if (Interna.State == ConnectionState.Closed) Interna.ConnectionString = datos.ConnectionString;
            }
        }

        public string UserId { get { return datos.Username; } }

        public ConnectionState State { get { return Interna.State; } }

        public void Open() { Interna.Open(); }

        public void Close() { Interna.Close(); }

        public PgSqlTransaction BeginTransaction() { lock (this) return new PgSqlTransaction(Interna.BeginTransaction(), this); }

        public void Dispose() { Interna.Dispose(); }
    }

    public class PgSqlTransaction
    {
        internal readonly NpgsqlTransaction Interna;
        private readonly PgSqlConnection conexion;

        internal PgSqlTransaction(NpgsqlTransaction transaccion, PgSqlConnection conexionDueña) { Interna = transaccion; conexion = conexionDueña; }

        public void Commit() { lock (conexion) Interna.Commit(); }

        public void Rollback() { lock (conexion) Interna.Rollback(); }

        public void Save(string nombre) { lock (conexion) Interna.Save(nombre); }
    }

    public class PgSqlParameter
    {
        public string Nombre;
        public PgSqlType Tipo;
        public object Value;

        // A declared type whose value is of another kind goes as text of unknown type, and the
        // server converts it to the type of the column or argument it lands in.
        internal NpgsqlParameter CrearParametro()
        {
            object valor = Value ?? DBNull.Value;
            if (valor is Enum) valor = Convert.ToInt64(valor);
            if (valor == DBNull.Value)
                return new NpgsqlParameter(Nombre, NpgsqlDbType.Unknown) { Value = DBNull.Value };
            if (Tipo == PgSqlType.Int && valor is int || Tipo == PgSqlType.Boolean && valor is bool
                || Tipo == PgSqlType.Numeric && valor is decimal)
                return new NpgsqlParameter(Nombre, valor);
            if ((Tipo == PgSqlType.VarChar || Tipo == PgSqlType.Char) && valor is string)
                return new NpgsqlParameter(Nombre, NpgsqlDbType.Text) { Value = valor };
            string texto = valor is DateTime
                ? ((DateTime)valor).ToString("yyyy-MM-dd HH:mm:ss.ffffff", CultureInfo.InvariantCulture)
                : Convert.ToString(valor, CultureInfo.InvariantCulture);
            return new NpgsqlParameter(Nombre, NpgsqlDbType.Unknown) { Value = texto };
        }
    }

    public class PgSqlParameterCollection : List<PgSqlParameter>
    {
        public PgSqlParameter Add(string nombre, PgSqlType tipo)
        {
            PgSqlParameter parametro = new PgSqlParameter { Nombre = nombre, Tipo = tipo };
            Add(parametro);
            return parametro;
        }
    }

    public class PgSqlCommand
    {
        public string CommandText;
        public PgSqlConnection Connection;
        public PgSqlTransaction Transaction;
        public PgSqlParameterCollection Parameters = new PgSqlParameterCollection();

        public PgSqlCommand() { }

        public PgSqlCommand(string sql, PgSqlConnection conexion) { CommandText = sql; Connection = conexion; }

        public PgSqlCommand(string sql, PgSqlConnection conexion, PgSqlTransaction transaccion) : this(sql, conexion)
        {
            Transaction = transaccion;
        }

        internal NpgsqlCommand CrearComando()
        {
            NpgsqlCommand comando = new NpgsqlCommand(CommandText, Connection.Interna);
            if (Transaction != null) comando.Transaction = Transaction.Interna;
            foreach (PgSqlParameter parametro in Parameters) comando.Parameters.Add(parametro.CrearParametro());
            return comando;
        }

        // The forms' workers share the screen's connection: one command at a time runs on it.
        public int ExecuteNonQuery() { lock (Connection) using (NpgsqlCommand comando = CrearComando()) return comando.ExecuteNonQuery(); }

        public object ExecuteScalar() { lock (Connection) using (NpgsqlCommand comando = CrearComando()) return comando.ExecuteScalar(); }

        public PgSqlDataReader ExecuteReader() { lock (Connection) using (NpgsqlCommand comando = CrearComando()) return new PgSqlDataReader(comando.ExecuteReader()); }
    }

    // The rows are read whole when the command runs, so that the connection is free for other
    // commands while the caller walks them, as the record classes do.
    public class PgSqlDataReader
    {
        private readonly List<object[]> filas = new List<object[]>();
        private int actual = -1;

        internal PgSqlDataReader(NpgsqlDataReader lector)
        {
            using (lector)
                while (lector.Read())
                {
                    object[] fila = new object[lector.FieldCount];
                    lector.GetValues(fila);
                    filas.Add(fila);
                }
        }

        public bool Read() { return ++actual < filas.Count; }

        public object GetValue(int i) { return filas[actual][i]; }

        // NULL reads as an empty string, and a number as its text.
        public string GetString(int i) { return Convert.ToString(GetValue(i), CultureInfo.InvariantCulture); }

        public int GetInt32(int i) { return Convert.ToInt32(GetValue(i)); }

        public decimal GetDecimal(int i) { return Convert.ToDecimal(GetValue(i)); }

        public bool GetBoolean(int i) { return Convert.ToBoolean(GetValue(i)); }

        public DateTime GetDateTime(int i) { return Convert.ToDateTime(GetValue(i)); }

        /// <summary>
        /// The body is empty because the Npgsql reader was already disposed once the rows were
        /// copied. In Devart, Close ends a reader that is still open on the connection.
        /// </summary>
        public void Close() { }
    }

    public class PgSqlDataAdapter
    {
        public PgSqlCommand SelectCommand;

        public PgSqlDataAdapter(PgSqlCommand comando) { SelectCommand = comando; }

        public PgSqlDataAdapter(string sql, PgSqlConnection conexion) : this(new PgSqlCommand(sql, conexion)) { }

        // NpgsqlDataAdapter opens a closed connection for the fill and closes it again.
        public int Fill(DataTable tabla)
        {
            lock (SelectCommand.Connection)
                using (NpgsqlDataAdapter adaptador = new NpgsqlDataAdapter(SelectCommand.CrearComando()))
                    return adaptador.Fill(tabla);
        }
    }
}
