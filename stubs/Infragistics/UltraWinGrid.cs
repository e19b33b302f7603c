// Replacement of Infragistics' Windows Forms control suite (commercial, served by no registry):
// the grid, over a DataGridView in virtual mode. Its rows are the bound DataTable's rows, with the
// rows of a child DataRelation as a second band; filters, activation, cell colours, edit checks
// and keyboard actions work on that model, and the DataGridView shows the visible rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public enum Activation { AllowEdit, ActivateOnly, NoEdit, Disabled }
    public enum AllowAddNew { Default, No, Yes, TemplateOnBottom, TemplateOnTop, TemplateOnTopWithTabRepeat, FixedAddRowOnTop, FixedAddRowOnBottom }
    public enum AutoFitStyle { None, ResizeAllColumns, ExtendLastColumn }
    public enum CellClickAction { Default, Edit, RowSelect, CellSelect, EditAndSelectText }
    public enum ColumnAutoSizeMode { Default, None, VisibleRows, SiblingRowsOnly, AllRowsInBand }
    public enum ColumnStyle { Default, Edit, EditButton, CheckBox, DropDown, DropDownList, DropDownValidate, Button, DropDownCalendar, Date, DateTime, Time, Currency, Double, Integer, IntegerPositive, IntegerNonNegative, IntegerWithSpin, IntegerPositiveWithSpin, IntegerNonNegativeWithSpin, Image, URL }
    public enum HeaderClickAction { Default, Select, SortSingle, SortMulti, ExternalSortSingle, ExternalSortMulti }
    public enum RowLayoutStyle { None, ColumnLayout, GroupLayout }
    public enum RowLayoutColumnInfoContext { Column, Group }
    public enum ScrollBounds { ScrollToLastItem, ScrollToFill }
    public enum ScrollStyle { Deferred, Immediate }
    public enum SelectType { Default, None, Single, Extended, SingleAutoDrag, ExtendedAutoDrag }
    public enum TabNavigation { NextCell, NextControl, NextControlOnLastCell }
    public enum ViewStyle { SingleBand, MultiBand }
    public enum UltraComboStyle { DropDown, DropDownList }
    public enum EventGroups { AllEvents, BeforeEvents, AfterEvents, InProgressEvents }
    public enum RefreshRow { FireInitializeRow, ReloadData, RefreshDisplay }
    public enum FilterLogicalOperator { And, Or }
    public enum FilterComparisionOperator { Equals, NotEquals, LessThan, LessThanOrEqualTo, GreaterThan, GreaterThanOrEqualTo, Like, NotLike, Match, DoesNotMatch, StartsWith, DoesNotStartWith, EndsWith, DoesNotEndWith, Contains, DoesNotContain }
    public enum UltraGridAction
    {
        EnterEditMode, ExitEditMode, NextRow, PrevRow, NextCell, PrevCell, NextCellByTab, PrevCellByTab, AboveCell, BelowCell,
        FirstRowInGrid, LastRowInGrid, FirstCellInRow, LastCellInRow, ToggleCheckbox, UndoCell, CommitRow
    }

    public class ColumnHeader
    {
        public string Caption;
        public int VisiblePosition;
    }

    public class RowLayoutColumnInfo
    {
        public RowLayoutColumnInfoContext Context;
        public string ParentGroupKey;
        public int ParentGroupIndex;
        public int OriginX, OriginY, SpanX, SpanY;
        public Size PreferredCellSize, PreferredLabelSize, MinimumCellSize, MinimumLabelSize;
        public UltraGridGroup ParentGroup;
        public string LabelPosition;

        public RowLayoutColumnInfo() { }

        public int LabelSpan;

        /// <summary>
        /// This constructor ignores the key, and the next one also ignores the index and the last
        /// argument, so an info made this way is tied to no column or group; in Infragistics the
        /// key names the column or group it lays out.
        /// </summary>
        public RowLayoutColumnInfo(RowLayoutColumnInfoContext contexto, string clave) { Context = contexto; }

        public RowLayoutColumnInfo(RowLayoutColumnInfoContext contexto, string clave, int indice, DefaultableBoolean permitir) { Context = contexto; }
    }

    public class UltraGridGroup
    {
        public string Key;
        public bool Hidden;
        public ColumnHeader Header = new ColumnHeader();
        public RowLayoutColumnInfo RowLayoutGroupInfo = new RowLayoutColumnInfo();

        public UltraGridGroup() { }

        public UltraGridGroup(string clave, int id) { Key = clave; }
    }

    public class RowLayout
    {
        public string Key;
        public RowLayoutStyle RowLayoutStyle;
        public List<RowLayoutColumnInfo> ColumnInfos = new List<RowLayoutColumnInfo>();

        public RowLayout() { }

        public RowLayout(string clave) { Key = clave; }
    }

    public class UltraGridColumn
    {
        public string Key;
        public ColumnHeader Header = new ColumnHeader();
        public bool Hidden;
        public int Width;
        public string Format;
        public ColumnStyle Style;
        public Activation CellActivation;
        public Appearance CellAppearance = new Appearance();
        public Appearance Appearance = new Appearance();
        public RowLayoutColumnInfo RowLayoutColumnInfo = new RowLayoutColumnInfo();
        public UltraGridBand Band;
        internal Type Tipo = typeof(object);

        public UltraGridColumn() { }

        public UltraGridColumn(string clave) { Key = clave; }

        public UltraGridColumn(string clave, int id) : this(clave) { }

        public UltraGridColumn(string clave, int id, bool deLaFuente) : this(clave) { }

        public int Index { get { return Band == null ? -1 : Band.Columns.IndexOf(this); } }
    }

    public class ColumnsCollection : IEnumerable<UltraGridColumn>
    {
        private readonly List<UltraGridColumn> columnas = new List<UltraGridColumn>();
        private readonly UltraGridBand banda;

        internal ColumnsCollection(UltraGridBand bandaDueña) { banda = bandaDueña; }

        public UltraGridColumn this[string clave] { get { return columnas.FirstOrDefault(c => c.Key == clave); } }

        public UltraGridColumn this[int indice] { get { return columnas[indice]; } }

        public int Count { get { return columnas.Count; } }

        public bool Exists(string clave) { return this[clave] != null; }

        public int IndexOf(UltraGridColumn columna) { return columnas.IndexOf(columna); }

        public UltraGridColumn Add(string clave) { return Add(clave, clave); }

        public UltraGridColumn Add(string clave, string titulo)
        {
            UltraGridColumn columna = new UltraGridColumn(clave);
            columna.Header.Caption = titulo;
            columna.Header.VisiblePosition = columnas.Count;
            Agregar(columna);
            return columna;
        }

        public void AddRange(object[] nuevas) { foreach (object columna in nuevas) Agregar((UltraGridColumn)columna); }

        public void Clear() { columnas.Clear(); }

        internal void Agregar(UltraGridColumn columna)
        {
            UltraGridColumn anterior = this[columna.Key];
            if (anterior != null) columnas.Remove(anterior);
            columna.Band = banda;
            columnas.Add(columna);
        }

        public IEnumerator<UltraGridColumn> GetEnumerator() { return columnas.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return columnas.GetEnumerator(); }
    }

    public class FilterCondition
    {
        public FilterComparisionOperator ComparisionOperator;
        public object CompareValue;

        public FilterCondition(FilterComparisionOperator operador, object valor) { ComparisionOperator = operador; CompareValue = valor; }

        /// <summary>
        /// Whether a cell's value meets the condition; texts compare without case.
        /// </summary>
        public bool Cumple(object valor)
        {
            string texto = Convert.ToString(valor, CultureInfo.InvariantCulture) ?? "";
            string patron = Convert.ToString(CompareValue, CultureInfo.InvariantCulture) ?? "";
            int comparacion = Comparar(valor, CompareValue);
            switch (ComparisionOperator)
            {
                case FilterComparisionOperator.Equals: return comparacion == 0;
                case FilterComparisionOperator.NotEquals: return comparacion != 0;
                case FilterComparisionOperator.LessThan: return comparacion < 0;
                case FilterComparisionOperator.LessThanOrEqualTo: return comparacion <= 0;
                case FilterComparisionOperator.GreaterThan: return comparacion > 0;
                case FilterComparisionOperator.GreaterThanOrEqualTo: return comparacion >= 0;
                case FilterComparisionOperator.Like: return Parecido(texto, patron);
                case FilterComparisionOperator.NotLike: return !Parecido(texto, patron);
                case FilterComparisionOperator.Match: return System.Text.RegularExpressions.Regex.IsMatch(texto, patron, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                case FilterComparisionOperator.DoesNotMatch: return !System.Text.RegularExpressions.Regex.IsMatch(texto, patron, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                case FilterComparisionOperator.StartsWith: return texto.StartsWith(patron, StringComparison.OrdinalIgnoreCase);
                case FilterComparisionOperator.DoesNotStartWith: return !texto.StartsWith(patron, StringComparison.OrdinalIgnoreCase);
                case FilterComparisionOperator.EndsWith: return texto.EndsWith(patron, StringComparison.OrdinalIgnoreCase);
                case FilterComparisionOperator.DoesNotEndWith: return !texto.EndsWith(patron, StringComparison.OrdinalIgnoreCase);
                case FilterComparisionOperator.Contains: return texto.IndexOf(patron, StringComparison.OrdinalIgnoreCase) >= 0;
                default: return texto.IndexOf(patron, StringComparison.OrdinalIgnoreCase) < 0;
            }
        }

        // '*' stands for any text and '?' for one character.
        private static bool Parecido(string texto, string patron)
        {
            string expresion = "^" + System.Text.RegularExpressions.Regex.Escape(patron).Replace("\\*", ".*").Replace("\\?", ".") + "$";
            return System.Text.RegularExpressions.Regex.IsMatch(texto, expresion, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);
        }

        private static int Comparar(object valor, object otro)
        {
            if (valor == null || valor == DBNull.Value) return otro == null || otro == DBNull.Value ? 0 : -1;
            if (otro == null || otro == DBNull.Value) return 1;
            decimal a, b;
            if (!(valor is string) && decimal.TryParse(Convert.ToString(valor, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out a)
                && decimal.TryParse(Convert.ToString(otro, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out b))
                return a.CompareTo(b);
            if (valor is DateTime && otro is DateTime) return ((DateTime)valor).CompareTo((DateTime)otro);
            return string.Compare(Convert.ToString(valor, CultureInfo.InvariantCulture), Convert.ToString(otro, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase);
        }
    }

    public class FilterConditionsCollection : List<FilterCondition>
    {
        internal Action Cambiada;

        public FilterCondition Add(FilterComparisionOperator operador, object valor)
        {
            FilterCondition condicion = new FilterCondition(operador, valor);
            base.Add(condicion);
            if (Cambiada != null) Cambiada();
            return condicion;
        }

        public new void Clear() { base.Clear(); if (Cambiada != null) Cambiada(); }
    }

    public class ColumnFilter
    {
        public FilterConditionsCollection FilterConditions = new FilterConditionsCollection();
        public FilterLogicalOperator LogicalOperator = FilterLogicalOperator.And;

        public void ClearFilterConditions() { FilterConditions.Clear(); }

        internal bool Cumple(object valor)
        {
            if (FilterConditions.Count == 0) return true;
            return LogicalOperator == FilterLogicalOperator.And ? FilterConditions.All(c => c.Cumple(valor)) : FilterConditions.Any(c => c.Cumple(valor));
        }
    }

    public class ColumnFiltersCollection
    {
        private readonly Dictionary<string, ColumnFilter> filtros = new Dictionary<string, ColumnFilter>();
        internal Action Cambiada;
        public FilterLogicalOperator LogicalOperator = FilterLogicalOperator.And;

        public ColumnFilter this[string clave]
        {
            get
            {
                ColumnFilter filtro;
                if (!filtros.TryGetValue(clave, out filtro))
                {
                    filtro = new ColumnFilter();
                    filtro.FilterConditions.Cambiada = () => { if (Cambiada != null) Cambiada(); };
                    filtros[clave] = filtro;
                }
                return filtro;
            }
        }

        public ColumnFilter this[UltraGridColumn columna] { get { return this[columna.Key]; } }

        public void ClearAllFilters()
        {
            foreach (ColumnFilter filtro in filtros.Values) filtro.FilterConditions.Clear();
        }

        /// <summary>
        /// Whether a row passes the filters of its band: each column's conditions, joined across
        /// columns with LogicalOperator.
        /// </summary>
        internal bool Cumple(UltraGridRow fila)
        {
            List<bool> resultados = new List<bool>();
            foreach (KeyValuePair<string, ColumnFilter> filtro in filtros)
                if (filtro.Value.FilterConditions.Count > 0)
                    resultados.Add(filtro.Value.Cumple(fila.Valor(filtro.Key)));
            if (resultados.Count == 0) return true;
            return LogicalOperator == FilterLogicalOperator.And ? resultados.All(r => r) : resultados.Any(r => r);
        }
    }

    public class UltraGridOverride
    {
        public Appearance ActiveRowAppearance = new Appearance();
        public Appearance ActiveCellAppearance = new Appearance();
        public Appearance RowAppearance = new Appearance();
        public Appearance RowAlternateAppearance = new Appearance();
        public Appearance CellAppearance = new Appearance();
        public Appearance HeaderAppearance = new Appearance();
        public Appearance RowSelectorAppearance = new Appearance();
        public Appearance SelectedRowAppearance = new Appearance();
        public Appearance FilterRowAppearance = new Appearance();
        public Appearance TemplateAddRowAppearance = new Appearance();
        /// <summary>
        /// AllowAddNew and AllowDelete are not read in this stub: the view never offers an add-row,
        /// since AllowUserToAddRows and AllowUserToDeleteRows are turned off, while Infragistics
        /// shows a template add-row and deletes rows by these settings.
        /// </summary>
        public AllowAddNew AllowAddNew;
        public DefaultableBoolean AllowDelete;
        public DefaultableBoolean AllowUpdate;
        public CellClickAction CellClickAction;
        public ColumnAutoSizeMode ColumnAutoSizeMode;
        public HeaderClickAction HeaderClickAction;
        public SelectType SelectTypeCell, SelectTypeCol, SelectTypeRow;
        public Activation CellActivation = Activation.AllowEdit;
    }

    public class UltraGridBand
    {
        public string Key;
        public int ParentIndex;
        public ColumnsCollection Columns;
        public ColumnFiltersCollection ColumnFilters = new ColumnFiltersCollection();
        public UltraGridOverride Override = new UltraGridOverride();
        public RowLayoutStyle RowLayoutStyle;
        public List<UltraGridGroup> Groups = new List<UltraGridGroup>();
        public List<RowLayout> RowLayouts = new List<RowLayout>();
        public bool Hidden;
        public int Index;
        internal DataRelation Relacion;

        public UltraGridBand() { Columns = new ColumnsCollection(this); }

        public UltraGridBand(string clave, int indicePadre) : this() { Key = clave; ParentIndex = indicePadre; }
    }

    public class BandsCollection : IEnumerable<UltraGridBand>
    {
        internal readonly List<UltraGridBand> Lista = new List<UltraGridBand>();

        public UltraGridBand this[int indice] { get { return Lista[indice]; } }

        public UltraGridBand this[string clave] { get { return Lista.FirstOrDefault(b => b.Key == clave); } }

        public int Count { get { return Lista.Count; } }

        public IEnumerator<UltraGridBand> GetEnumerator() { return Lista.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return Lista.GetEnumerator(); }
    }

    public class BandsSerializer
    {
        internal readonly List<UltraGridBand> Bandas = new List<UltraGridBand>();

        public void Add(UltraGridBand banda) { Bandas.Add(banda); }
    }

    public class UltraGridLayout
    {
        internal UltraGrid Grid;
        public Appearance Appearance = new Appearance();
        public AutoFitStyle AutoFitStyle;
        public UltraGridOverride Override = new UltraGridOverride();
        public BandsSerializer BandsSerializer = new BandsSerializer();
        public ScrollBounds ScrollBounds;
        public ScrollStyle ScrollStyle;
        /// <summary>
        /// Not read here: Tab is handed to the grid's KeyDown for the form to handle, instead of
        /// moving by this setting as in Infragistics.
        /// </summary>
        public TabNavigation TabNavigation;
        public ViewStyle ViewStyle;

        public BandsCollection Bands { get { Grid.Sincronizar(); return Grid.BandasEnlazadas; } }

        public UIElement UIElement { get { return Grid.Elemento(Point.Empty); } }
    }

    public class GridEventManager
    {
        internal bool Habilitados = true;

        /// <summary>
        /// The group is ignored: one switch turns every event on or off, and IsEnabled reports that
        /// switch for any group, whereas Infragistics enables BeforeEvents, AfterEvents and
        /// InProgressEvents separately.
        /// </summary>
        public void SetEnabled(EventGroups grupo, bool habilitar) { Habilitados = habilitar; }

        public bool IsEnabled(EventGroups grupo) { return Habilitados; }
    }

    public class UltraGridCell
    {
        private Appearance apariencia;
        public UltraGridRow Row;
        public UltraGridColumn Column;
        public Activation Activation = Activation.AllowEdit;

        internal UltraGridCell(UltraGridRow fila, UltraGridColumn columna) { Row = fila; Column = columna; }

        public Appearance Appearance { get { return apariencia ?? (apariencia = new Appearance()); } set { apariencia = value; } }

        internal bool TieneApariencia { get { return apariencia != null; } }

        /// <summary>
        /// Setting the value runs the grid's update events: BeforeCellUpdate may cancel it, and
        /// AfterCellUpdate follows the change.
        /// </summary>
        public object Value
        {
            get { return Row.Valor(Column.Key); }
            set { Row.Grid.Actualizar(this, value); }
        }

        /// <summary>
        /// The text shown: the editor's text while the cell is being edited, else the value with
        /// the column's format.
        /// </summary>
        public string Text
        {
            get
            {
                UltraGrid grid = Row.Grid;
                if (grid.CeldaEditada == this) return grid.TextoEditado;
                object valor = Value;
                if (valor is IFormattable && !string.IsNullOrEmpty(Column.Format)) return ((IFormattable)valor).ToString(Column.Format, CultureInfo.CurrentCulture);
                return Convert.ToString(valor);
            }
        }

        public UltraGridBand Band { get { return Row.Band; } }

        public void Activate() { Row.Grid.ActiveCell = this; }

        public void Refresh() { Row.Grid.Repintar(); }
    }

    public class CellsCollection : IEnumerable<UltraGridCell>
    {
        private readonly UltraGridRow fila;
        private readonly Dictionary<string, UltraGridCell> celdas = new Dictionary<string, UltraGridCell>();

        internal CellsCollection(UltraGridRow filaDueña) { fila = filaDueña; }

        public UltraGridCell this[string clave]
        {
            get
            {
                UltraGridCell celda;
                if (!celdas.TryGetValue(clave, out celda))
                {
                    UltraGridColumn columna = fila.Band.Columns[clave];
                    if (columna == null) throw new ArgumentException("Key not found: " + clave);
                    celdas[clave] = celda = new UltraGridCell(fila, columna);
                }
                return celda;
            }
        }

        public UltraGridCell this[UltraGridColumn columna] { get { return this[columna.Key]; } }

        public UltraGridCell this[int indice] { get { return this[fila.Band.Columns[indice].Key]; } }

        public int Count { get { return fila.Band.Columns.Count; } }

        public bool Exists(string clave) { return fila.Band.Columns.Exists(clave); }

        public IEnumerator<UltraGridCell> GetEnumerator() { return fila.Band.Columns.Select(c => this[c.Key]).GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class UltraGridRow
    {
        private Appearance apariencia;
        public readonly UltraGrid Grid;
        public readonly DataRow Fila;
        public UltraGridBand Band;
        public UltraGridRow ParentRow;
        public CellsCollection Cells;
        public Activation Activation = Activation.AllowEdit;
        public Appearance RowSelectorAppearance = new Appearance();
        public bool Hidden;
        public bool Expanded;
        internal bool Filtrada;

        internal UltraGridRow(UltraGrid grid, DataRow fila, UltraGridBand banda, UltraGridRow padre)
        {
            Grid = grid; Fila = fila; Band = banda; ParentRow = padre;
            Cells = new CellsCollection(this);
        }

        public Appearance Appearance { get { return apariencia ?? (apariencia = new Appearance()); } set { apariencia = value; } }

        internal bool TieneApariencia { get { return apariencia != null; } }

        internal object Valor(string clave)
        {
            if (Fila.RowState == DataRowState.Deleted || Fila.RowState == DataRowState.Detached || !Fila.Table.Columns.Contains(clave))
                return Grid.ValorNoEnlazado(this, clave);
            return Fila[clave];
        }

        public int Index { get { return Grid.Hermanas(this).IndexOf(this); } }

        public int VisibleIndex { get { return Grid.Hermanas(this).Where(f => f.Visible).ToList().IndexOf(this); } }

        public bool IsFilteredOut { get { Grid.Sincronizar(); return Filtrada; } }

        internal bool Visible { get { return !Hidden && !Filtrada; } }

        public bool HasChild() { return ChildBands.Count > 0 && ChildBands[0].Rows.Count > 0; }

        public ChildBandsCollection ChildBands { get { return new ChildBandsCollection(this); } }

        /// <summary>
        /// Selection here is only activation: Selected is true for the active row alone, and
        /// setting it to false does nothing; in Infragistics a row can be selected without being
        /// active, and several rows at once.
        /// </summary>
        public bool Selected
        {
            get { return Grid.ActiveRow == this; }
            set { if (value) Grid.ActiveRow = this; }
        }

        public void Activate() { Grid.ActiveRow = this; }

        /// <summary>
        /// Only this row is expanded, and this stub has a single level of child bands;
        /// Infragistics' ExpandAll expands the row and every descendant row.
        /// </summary>
        public void ExpandAll() { Expanded = true; Grid.Refrescar(); }

        public void Refresh() { Grid.Repintar(); }

        /// <summary>
        /// The action is ignored and the grid is only repainted, so FireInitializeRow raises no
        /// InitializeRow event, as it does in Infragistics.
        /// </summary>
        public void Refresh(RefreshRow accion) { Grid.Repintar(); }

    }

    public class UltraGridChildBand
    {
        public UltraGridBand Band;
        public RowsCollection Rows;
    }

    public class ChildBandsCollection
    {
        private readonly List<UltraGridChildBand> bandas = new List<UltraGridChildBand>();

        internal ChildBandsCollection(UltraGridRow fila)
        {
            foreach (UltraGridBand banda in fila.Grid.BandasEnlazadas.Where(b => b.Relacion != null && b.ParentIndex == fila.Band.Index))
                bandas.Add(new UltraGridChildBand { Band = banda, Rows = new RowsCollection(fila.Grid, fila.Grid.Hijas(fila, banda)) });
        }

        public UltraGridChildBand this[int indice] { get { return bandas[indice]; } }

        public int Count { get { return bandas.Count; } }
    }

    public class RowsCollection : IEnumerable<UltraGridRow>
    {
        private readonly UltraGrid grid;
        private readonly Func<List<UltraGridRow>> filas;

        internal RowsCollection(UltraGrid gridDueño, List<UltraGridRow> lista) : this(gridDueño, () => lista) { }

        internal RowsCollection(UltraGrid gridDueño, Func<List<UltraGridRow>> lista) { grid = gridDueño; filas = lista; }

        public UltraGridRow this[int indice] { get { return filas()[indice]; } }

        public int Count { get { return filas().Count; } }

        public int VisibleRowCount { get { return filas().Count(f => f.Visible); } }

        /// <summary>
        /// Every overload ignores its arguments and marks all rows to be read again, while
        /// Infragistics acts on the given action, for FireInitializeRow raising InitializeRow for
        /// each row.
        /// </summary>
        public void Refresh(RefreshRow accion) { grid.Refrescar(); }

        public void Refresh(RefreshRow accion, bool recursivo) { grid.Refrescar(); }

        public void Refresh(RefreshRow accion, bool recursivo, bool soloFilasVisibles) { grid.Refrescar(); }


        public IEnumerator<UltraGridRow> GetEnumerator() { return filas().ToList().GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class CellEventArgs : EventArgs
    {
        public UltraGridCell Cell;

        public CellEventArgs(UltraGridCell celda) { Cell = celda; }
    }

    public class CancelableCellEventArgs : CancelEventArgs
    {
        public UltraGridCell Cell;

        public CancelableCellEventArgs(UltraGridCell celda) { Cell = celda; }
    }

    public class BeforeCellUpdateEventArgs : CancelEventArgs
    {
        public UltraGridCell Cell;
        public object NewValue;

        public BeforeCellUpdateEventArgs(UltraGridCell celda, object nuevo) { Cell = celda; NewValue = nuevo; }
    }

    public class DoubleClickCellEventArgs : EventArgs
    {
        public UltraGridCell Cell;

        public DoubleClickCellEventArgs(UltraGridCell celda) { Cell = celda; }
    }

    public class RowEventArgs : EventArgs
    {
        public UltraGridRow Row;

        public RowEventArgs(UltraGridRow fila) { Row = fila; }
    }

    public class FilterRowEventArgs : EventArgs
    {
        public UltraGridRow Row;
        public bool RowFilteredOut;

        public FilterRowEventArgs(UltraGridRow fila, bool filtrada) { Row = fila; RowFilteredOut = filtrada; }
    }

    public class AfterUltraGridPerformActionEventArgs : EventArgs
    {
        public UltraGridAction UltraGridAction;

        public AfterUltraGridPerformActionEventArgs(UltraGridAction accion) { UltraGridAction = accion; }
    }


    public delegate void CellEventHandler(object sender, CellEventArgs e);
    public delegate void CancelableCellEventHandler(object sender, CancelableCellEventArgs e);
    public delegate void BeforeCellUpdateEventHandler(object sender, BeforeCellUpdateEventArgs e);
    public delegate void DoubleClickCellEventHandler(object sender, DoubleClickCellEventArgs e);
    public delegate void RowEventHandler(object sender, RowEventArgs e);
    public delegate void FilterRowEventHandler(object sender, FilterRowEventArgs e);
    public delegate void AfterUltraGridPerformActionEventHandler(object sender, AfterUltraGridPerformActionEventArgs e);

    public class UltraGrid : DataGridView, ISupportInitialize
    {
        private object fuente;
        private string miembro;
        private DataTable tabla;
        private bool sucio = true;
        private bool reconstruyendo;
        private readonly Dictionary<DataRow, UltraGridRow> cache = new Dictionary<DataRow, UltraGridRow>();
        private List<UltraGridRow> filas = new List<UltraGridRow>();
        private List<UltraGridRow> visibles = new List<UltraGridRow>();
        private UltraGridRow filaActiva;
        private UltraGridCell celdaActiva;
        private readonly Dictionary<string, object> noEnlazados = new Dictionary<string, object>();
        internal BandsCollection BandasEnlazadas = new BandsCollection();

        public UltraGridLayout DisplayLayout;
        public GridEventManager EventManager = new GridEventManager();

        public event CellEventHandler AfterCellUpdate;
        public event CellEventHandler CellChange;
        public event BeforeCellUpdateEventHandler BeforeCellUpdate;
        /// <summary>
        /// BeforeCellListDropDown is never raised by this stub, as its cells show no drop-down
        /// list; Infragistics raises it before a cell's list opens.
        /// </summary>
        public event CancelableCellEventHandler BeforeCellListDropDown;
        public event DoubleClickCellEventHandler DoubleClickCell;
        public event RowEventHandler AfterRowUpdate;
        public event FilterRowEventHandler FilterRow;
        public event EventHandler AfterRowActivate;
        public event AfterUltraGridPerformActionEventHandler AfterPerformAction;
        public event UIElementEventHandler MouseEnterElement;

        public UltraGrid()
        {
            DisplayLayout = new UltraGridLayout { Grid = this };
            VirtualMode = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            RowHeadersWidth = 24;
            SelectionMode = DataGridViewSelectionMode.CellSelect;
            ReadOnly = true;
            MultiSelect = false;
            StandardTab = true;
            EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
        }

        public void BeginInit() { }

        // The designer adds its bands after binding the data source: the binding is made again.
        public void EndInit() { Enlazar(); }

        public new object DataSource { get { return fuente; } set { fuente = value; Enlazar(); } }

        public new string DataMember { get { return miembro; } set { miembro = value; Enlazar(); } }

        public new RowsCollection Rows { get { Sincronizar(); return new RowsCollection(this, () => { Sincronizar(); return filas; }); } }

        private void Enlazar()
        {
            if (tabla != null)
            {
                tabla.RowChanged -= TablaCambiada; tabla.RowDeleted -= TablaCambiada; tabla.TableCleared -= TablaLimpia;
                tabla.ColumnChanged -= ColumnaCambiada; tabla.Columns.CollectionChanged -= ColumnasCambiadas;
            }
            // Only a DataTable, a DataView or the DataSet table named by DataMember is shown; any
            // other source, such as a list or a BindingSource, leaves the grid empty, while
            // Infragistics binds lists of any kind. A DataView is read through its Table, so its
            // RowFilter and Sort do not apply, unlike in Infragistics.
            DataSet ds = fuente as DataSet;
            tabla = ds != null ? (miembro != null && ds.Tables.Contains(miembro) ? ds.Tables[miembro] : null)
                : fuente is DataView ? ((DataView)fuente).Table : fuente as DataTable;
            if (tabla != null)
            {
                tabla.RowChanged += TablaCambiada; tabla.RowDeleted += TablaCambiada; tabla.TableCleared += TablaLimpia;
                tabla.ColumnChanged += ColumnaCambiada; tabla.Columns.CollectionChanged += ColumnasCambiadas;
            }
            cache.Clear();
            filaActiva = null; celdaActiva = null;
            ArmarBandas();
            Refrescar();
        }

        private void TablaCambiada(object sender, DataRowChangeEventArgs e) { if (e.Action != DataRowAction.Change) Refrescar(); else Repintar(); }

        private void TablaLimpia(object sender, DataTableClearEventArgs e) { Refrescar(); }

        private void ColumnaCambiada(object sender, DataColumnChangeEventArgs e) { Repintar(); }

        // A table filled for the first time after binding gets its columns then.
        private void ColumnasCambiadas(object sender, CollectionChangeEventArgs e) { ArmarBandas(); Refrescar(); }

        // The bands are the designer's bands for the bound table and its child relations, with a
        // column for every data column the designer did not list.
        private void ArmarBandas()
        {
            BandasEnlazadas = new BandsCollection();
            if (tabla == null) return;
            UltraGridBand raiz = DisplayLayout.BandsSerializer.Bandas.FirstOrDefault(b => b.Key == tabla.TableName)
                ?? DisplayLayout.BandsSerializer.Bandas.FirstOrDefault(b => b.ParentIndex < 0) ?? new UltraGridBand(tabla.TableName, -1);
            Completar(raiz, tabla, null);
            // Only the bound table's own child relations become bands, so grandchild rows are
            // never shown; Infragistics builds a band for each level of relations.
            foreach (DataRelation relacion in tabla.ChildRelations)
            {
                UltraGridBand hija = DisplayLayout.BandsSerializer.Bandas.FirstOrDefault(b => b.Key == relacion.RelationName) ?? new UltraGridBand(relacion.RelationName, 0);
                Completar(hija, relacion.ChildTable, relacion);
            }
        }

        private void Completar(UltraGridBand banda, DataTable datos, DataRelation relacion)
        {
            banda.Index = BandasEnlazadas.Count;
            banda.Relacion = relacion;
            BandasEnlazadas.Lista.Add(banda);
            banda.ColumnFilters.Cambiada = Refrescar;
            foreach (DataColumn columna in datos.Columns)
                if (!banda.Columns.Exists(columna.ColumnName))
                {
                    UltraGridColumn nueva = banda.Columns.Add(columna.ColumnName);
                    nueva.Header.VisiblePosition = 1000 + columna.Ordinal;
                }
            foreach (UltraGridColumn columna in banda.Columns)
            {
                columna.Band = banda;
                if (datos.ChildRelations.Contains(columna.Key)) columna.Hidden = true;
                if (datos.Columns.Contains(columna.Key)) columna.Tipo = datos.Columns[columna.Key].DataType;
            }
        }

        /// <summary>
        /// Marks the rows to be read again from the data and shows them again.
        /// </summary>
        internal void Refrescar()
        {
            sucio = true;
            EnVista(Sincronizar);
        }

        // The workers of the forms change the grid from other threads: what touches the
        // DataGridView runs on the thread that owns its window.
        private void EnVista(MethodInvoker accion)
        {
            if (IsHandleCreated && InvokeRequired) BeginInvoke(accion);
            else accion();
        }

        private bool repintePendiente;

        internal void Repintar()
        {
            if (!IsHandleCreated || repintePendiente) return;
            repintePendiente = true;
            BeginInvoke((MethodInvoker)delegate { repintePendiente = false; Invalidate(); });
        }

        private readonly object cerrojo = new object();

        internal void Sincronizar()
        {
            bool mostrar;
            lock (cerrojo)
            {
                if (!sucio || reconstruyendo) return;
                reconstruyendo = true;
                try
                {
                    sucio = false;
                    List<UltraGridRow> nuevas = new List<UltraGridRow>();
                    if (tabla != null && BandasEnlazadas.Count > 0)
                        foreach (DataRow fila in tabla.Rows.Cast<DataRow>().ToList())
                            if (fila.RowState != DataRowState.Deleted && fila.RowState != DataRowState.Detached) nuevas.Add(Fila(fila, BandasEnlazadas[0], null));
                    foreach (UltraGridRow fila in nuevas) Filtrar(fila);
                    filas = nuevas;
                }
                finally { reconstruyendo = false; }
                mostrar = true;
            }
            if (mostrar) EnVista(Mostrar);
        }

        private UltraGridRow Fila(DataRow datos, UltraGridBand banda, UltraGridRow padre)
        {
            UltraGridRow fila;
            if (!cache.TryGetValue(datos, out fila) || fila.Band != banda)
            {
                cache[datos] = fila = new UltraGridRow(this, datos, banda, padre);
            }
            return fila;
        }

        private void Filtrar(UltraGridRow fila)
        {
            bool fuera = !fila.Band.ColumnFilters.Cumple(fila);
            if (FilterRow != null && EventManager.Habilitados)
            {
                FilterRowEventArgs argumentos = new FilterRowEventArgs(fila, fuera);
                FilterRow(this, argumentos);
                fuera = argumentos.RowFilteredOut;
            }
            fila.Filtrada = fuera;
        }

        internal List<UltraGridRow> Hijas(UltraGridRow padre, UltraGridBand banda)
        {
            List<UltraGridRow> hijas = padre.Fila.RowState == DataRowState.Deleted ? new List<UltraGridRow>()
                : padre.Fila.GetChildRows(banda.Relacion).Where(f => f.RowState != DataRowState.Deleted).Select(f => Fila(f, banda, padre)).ToList();
            foreach (UltraGridRow hija in hijas) Filtrar(hija);
            return hijas;
        }

        internal List<UltraGridRow> Hermanas(UltraGridRow fila)
        {
            Sincronizar();
            return fila.ParentRow == null ? filas : Hijas(fila.ParentRow, fila.Band);
        }

        internal object ValorNoEnlazado(UltraGridRow fila, string clave)
        {
            object valor;
            return noEnlazados.TryGetValue(fila.GetHashCode() + "|" + clave, out valor) ? valor : null;
        }

        // The rows shown: each visible row of the first band, followed by the visible rows of its
        // child bands when it is expanded.
        private void Mostrar()
        {
            // Child rows are shown as plain rows of the same view, under the first band's column
            // headers, while Infragistics indents each child band beneath its parent row with its
            // own headers.
            visibles = new List<UltraGridRow>();
            foreach (UltraGridRow fila in filas.Where(f => f.Visible))
            {
                visibles.Add(fila);
                if (fila.Expanded)
                    foreach (UltraGridBand banda in BandasEnlazadas.Where(b => b.Relacion != null))
                        visibles.AddRange(Hijas(fila, banda).Where(h => h.Visible));
            }
            ArmarColumnas();
            if (filaActiva != null && !visibles.Contains(filaActiva) && !filas.Contains(filaActiva)) { filaActiva = null; celdaActiva = null; }
            try
            {
                base.RowCount = 0;
                base.RowCount = visibles.Count;
            }
            catch (InvalidOperationException) { }
            if (filaActiva == null) try { CurrentCell = null; } catch (InvalidOperationException) { }
            MostrarActiva();
            Invalidate();
        }

        private List<UltraGridColumn> columnasVisibles = new List<UltraGridColumn>();

        private void ArmarColumnas()
        {
            // A group layout shows its columns group by group, each group's by its own place in it;
            // the columns that no group places follow.
            Func<UltraGridColumn, UltraGridGroup> grupo = c => BandasEnlazadas[0].RowLayoutStyle != RowLayoutStyle.GroupLayout ? null
                : BandasEnlazadas[0].Groups.FirstOrDefault(g => g.Key == c.RowLayoutColumnInfo.ParentGroupKey);
            // Only the group order and OriginX are used for placing columns: OriginY, SpanX and
            // SpanY are not read and ColumnLayout orders by VisiblePosition alone, so every row is
            // one line of cells, whereas Infragistics' row layouts can span cells over several
            // lines.
            List<UltraGridColumn> nuevas = BandasEnlazadas.Count == 0 ? new List<UltraGridColumn>()
                : BandasEnlazadas[0].Columns.Where(c => !c.Hidden && !BandasEnlazadas[0].Groups.Any(g => g.Hidden && g.Key == c.RowLayoutColumnInfo.ParentGroupKey))
                    .OrderBy(c => grupo(c) == null ? 1 : 0).ThenBy(c => grupo(c) == null ? 0 : grupo(c).RowLayoutGroupInfo.OriginX)
                    .ThenBy(c => grupo(c) == null ? 0 : c.RowLayoutColumnInfo.OriginX).ThenBy(c => c.Header.VisiblePosition).ToList();
            if (nuevas.SequenceEqual(columnasVisibles) && base.Columns.Count == nuevas.Count) return;
            columnasVisibles = nuevas;
            base.Columns.Clear();
            foreach (UltraGridColumn columna in nuevas)
            {
                // Column Style is not read: bool columns show a check box and all others text, and
                // editing always goes through a text box, whereas Infragistics shows drop-downs,
                // buttons and calendars by Style.
                DataGridViewColumn vista = columna.Tipo == typeof(bool) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                vista.Name = columna.Key;
                vista.HeaderText = columna.Header.Caption ?? columna.Key;
                vista.ValueType = columna.Tipo;
                if (columna.Width > 0) vista.Width = columna.Width;
                if (!string.IsNullOrEmpty(columna.Format)) vista.DefaultCellStyle.Format = columna.Format;
                // Columns never sort and HeaderClickAction is not read; Infragistics sorts on a
                // header click when HeaderClickAction is SortSingle or SortMulti.
                vista.SortMode = DataGridViewColumnSortMode.NotSortable;
                base.Columns.Add(vista);
            }
            // Only ResizeAllColumns changes the sizing; ExtendLastColumn leaves the columns as
            // they are here, where Infragistics widens the last column to the grid's edge.
            AutoSizeColumnsMode = DisplayLayout.AutoFitStyle == AutoFitStyle.ResizeAllColumns ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
        }

        private void MostrarActiva()
        {
            int indice = filaActiva == null ? -1 : visibles.IndexOf(filaActiva);
            if (indice < 0 || base.Columns.Count == 0) return;
            string clave = celdaActiva != null ? celdaActiva.Column.Key : null;
            int columna = clave != null && base.Columns.Contains(clave) ? base.Columns[clave].Index
                : CurrentCell != null ? CurrentCell.ColumnIndex : 0;
            try
            {
                if (CurrentCell == null || CurrentCell.RowIndex != indice || CurrentCell.ColumnIndex != columna)
                    CurrentCell = base.Rows[indice].Cells[columna];
            }
            catch (InvalidOperationException) { }
        }

        private UltraGridRow Visible(int indice) { return indice >= 0 && indice < visibles.Count ? visibles[indice] : null; }

        private UltraGridCell Celda(int fila, int columna)
        {
            UltraGridRow visible = Visible(fila);
            if (visible == null || columna < 0 || columna >= base.Columns.Count) return null;
            string clave = base.Columns[columna].Name;
            if (visible.Band.Columns.Exists(clave)) return visible.Cells[clave];
            // A child band's column that its layout puts where the first band puts this one, under another key.
            int origen = columnasVisibles[columna].RowLayoutColumnInfo.OriginX;
            UltraGridColumn enSuLugar = visible.Band.Columns.FirstOrDefault(c => !c.Hidden && c.RowLayoutColumnInfo.OriginX == origen);
            return enSuLugar != null ? visible.Cells[enSuLugar] : null;
        }

        public UltraGridRow ActiveRow
        {
            get { Sincronizar(); return filaActiva; }
            set
            {
                Sincronizar();
                if (value == filaActiva) return;
                filaActiva = value;
                if (celdaActiva != null && celdaActiva.Row != value)
                    celdaActiva = value != null && value.Band.Columns.Exists(celdaActiva.Column.Key) ? value.Cells[celdaActiva.Column.Key] : null;
                if (value != null && value.ParentRow != null && !value.ParentRow.Expanded) { value.ParentRow.Expanded = true; Refrescar(); }
                EnVista(MostrarActiva);
                if (AfterRowActivate != null && EventManager.Habilitados) AfterRowActivate(this, EventArgs.Empty);
            }
        }

        public UltraGridCell ActiveCell
        {
            get { Sincronizar(); return celdaActiva; }
            set
            {
                Sincronizar();
                if (value != CeldaEditada) EnVista(() => Terminar(true));
                celdaActiva = value;
                if (value != null) ActiveRow = value.Row;
                EnVista(MostrarActiva);
            }
        }

        /// <summary>
        /// Selected is a plain list holding at most the active row; in Infragistics it is an object
        /// whose Rows, Cells and Columns hold the selection.
        /// </summary>
        public List<UltraGridRow> Selected { get { return filaActiva == null ? new List<UltraGridRow>() : new List<UltraGridRow> { filaActiva }; } }

        /// <summary>
        /// Writes a cell's value into its data row, between BeforeCellUpdate (which may cancel it)
        /// and AfterCellUpdate.
        /// </summary>
        internal bool Actualizar(UltraGridCell celda, object valor)
        {
            if (valor == null) valor = DBNull.Value;
            if (EventManager.Habilitados && BeforeCellUpdate != null)
            {
                BeforeCellUpdateEventArgs antes = new BeforeCellUpdateEventArgs(celda, valor);
                BeforeCellUpdate(this, antes);
                if (antes.Cancel) { Repintar(); return false; }
            }
            DataRow datos = celda.Row.Fila;
            if (datos.Table.Columns.Contains(celda.Column.Key))
                datos[celda.Column.Key] = Convertir(valor, datos.Table.Columns[celda.Column.Key].DataType);
            else
                noEnlazados[celda.Row.GetHashCode() + "|" + celda.Column.Key] = valor;
            if (celda == CeldaEditada) editor.Text = textoOriginal = TextoParaEditar(valor);
            Repintar();
            if (EventManager.Habilitados && AfterCellUpdate != null) AfterCellUpdate(this, new CellEventArgs(celda));
            // AfterRowUpdate follows every single cell write here; Infragistics raises it once the
            // row's changes are committed, such as when another row is activated.
            if (EventManager.Habilitados && AfterRowUpdate != null) AfterRowUpdate(this, new RowEventArgs(celda.Row));
            return true;
        }

        private static object Convertir(object valor, Type tipo)
        {
            if (valor == null || valor == DBNull.Value) return DBNull.Value;
            if (tipo.IsInstanceOfType(valor)) return valor;
            string texto = valor as string;
            if (texto != null && texto.Trim() == "") return DBNull.Value;
            return Convert.ChangeType(valor, tipo, CultureInfo.CurrentCulture);
        }

        private static Activation Mas(Activation a, Activation b) { return (Activation)Math.Max((int)a, (int)b); }

        /// <summary>
        /// How far a cell may be edited: the strictest of its own, its row's, its column's and the
        /// layout's settings.
        /// </summary>
        internal Activation Activacion(UltraGridCell celda)
        {
            Activation activacion = Mas(Mas(celda.Activation, celda.Row.Activation), celda.Column.CellActivation);
            if (DisplayLayout.Override.AllowUpdate == DefaultableBoolean.False || celda.Band.Override.AllowUpdate == DefaultableBoolean.False)
                activacion = Mas(activacion, Activation.NoEdit);
            return activacion;
        }

        public bool PerformAction(UltraGridAction accion)
        {
            Sincronizar();
            bool hecho = Ejecutar(accion);
            if (AfterPerformAction != null && EventManager.Habilitados) AfterPerformAction(this, new AfterUltraGridPerformActionEventArgs(accion));
            return hecho;
        }

        /// <summary>
        /// Shift and control are ignored; in Infragistics they act as held keys and extend the
        /// selection.
        /// </summary>
        public bool PerformAction(UltraGridAction accion, bool shift, bool control) { return PerformAction(accion); }

        private bool Ejecutar(UltraGridAction accion)
        {
            List<UltraGridRow> lista = visibles;
            int fila = filaActiva == null ? -1 : lista.IndexOf(filaActiva);
            string clave = celdaActiva != null ? celdaActiva.Column.Key : null;
            switch (accion)
            {
                case UltraGridAction.EnterEditMode:
                    if (celdaActiva == null || Activacion(celdaActiva) != Activation.AllowEdit) return false;
                    if (!IsHandleCreated || InvokeRequired) return true;
                    return Editar(null);
                case UltraGridAction.ExitEditMode:
                case UltraGridAction.CommitRow:
                    return InvokeRequired || Terminar(true);
                case UltraGridAction.UndoCell:
                    return !InvokeRequired && Terminar(false);
                case UltraGridAction.NextRow:
                case UltraGridAction.BelowCell:
                    return Mover(lista, fila + 1, clave);
                case UltraGridAction.PrevRow:
                case UltraGridAction.AboveCell:
                    return Mover(lista, fila - 1, clave);
                case UltraGridAction.FirstRowInGrid:
                    return Mover(lista, 0, clave);
                case UltraGridAction.LastRowInGrid:
                    return Mover(lista, lista.Count - 1, clave);
                case UltraGridAction.NextCell:
                case UltraGridAction.PrevCell:
                case UltraGridAction.NextCellByTab:
                case UltraGridAction.PrevCellByTab:
                case UltraGridAction.FirstCellInRow:
                case UltraGridAction.LastCellInRow:
                    if (filaActiva == null) return Mover(lista, 0, null);
                    List<string> claves = columnasVisibles.Where(c => filaActiva.Band.Columns.Exists(c.Key)).Select(c => c.Key).ToList();
                    int actual = clave == null ? -1 : claves.IndexOf(clave);
                    int destino = accion == UltraGridAction.NextCell || accion == UltraGridAction.NextCellByTab ? actual + 1
                        : accion == UltraGridAction.PrevCell || accion == UltraGridAction.PrevCellByTab ? actual - 1
                        : accion == UltraGridAction.FirstCellInRow ? 0 : claves.Count - 1;
                    if (destino >= claves.Count) return Mover(lista, fila + 1, claves.FirstOrDefault());
                    if (destino < 0) return Mover(lista, fila - 1, claves.LastOrDefault());
                    ActiveCell = filaActiva.Cells[claves[destino]];
                    return true;
                default:
                    return false;
            }
        }

        private bool Mover(List<UltraGridRow> lista, int destino, string clave)
        {
            if (destino < 0 || destino >= lista.Count) return false;
            if (!InvokeRequired) Terminar(true);
            // Rows and cells are activated whatever their Activation in this stub, while
            // Infragistics does not activate a Disabled cell or row.
            UltraGridRow fila = lista[destino];
            if (clave != null && fila.Band.Columns.Exists(clave)) ActiveCell = fila.Cells[clave];
            else { celdaActiva = null; ActiveRow = fila; }
            return true;
        }

        internal UIElement Elemento(Point punto)
        {
            HitTestInfo prueba = HitTest(punto.X, punto.Y);
            UltraGridCell celda = Celda(prueba.RowIndex, prueba.ColumnIndex);
            Rectangle rect = celda != null ? GetCellDisplayRectangle(prueba.ColumnIndex, prueba.RowIndex, false) : ClientRectangle;
            return new UIElement(rect, Elemento, celda, celda != null ? celda.Row : null, celda != null ? celda.Column : null, this);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Sincronizar();
            base.OnPaint(e);
        }

        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            UltraGridCell celda = Celda(e.RowIndex, e.ColumnIndex);
            e.Value = celda == null ? null : celda.Value;
            base.OnCellValueNeeded(e);
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            UltraGridCell celda = Celda(e.RowIndex, e.ColumnIndex);
            if (celda != null)
            {
                // Of the layout's appearance only the fore colour and bold font are used, and the
                // Override appearances (row, alternate row, active row, selected row, header and
                // the rest) and the column's Appearance are not read at all; Infragistics applies
                // all of them.
                foreach (Appearance apariencia in new[] { DisplayLayout.Appearance, celda.Column.CellAppearance,
                    celda.Row.TieneApariencia ? celda.Row.Appearance : null, celda.TieneApariencia ? celda.Appearance : null })
                {
                    if (apariencia == null) continue;
                    if (!apariencia.BackColor.IsEmpty && apariencia != DisplayLayout.Appearance) e.CellStyle.BackColor = apariencia.BackColor;
                    if (!apariencia.ForeColor.IsEmpty) e.CellStyle.ForeColor = apariencia.ForeColor;
                    if (apariencia.FontData.Bold == DefaultableBoolean.True) e.CellStyle.Font = new Font(Font, FontStyle.Bold);
                }
                if (celda.Row.Activation == Activation.Disabled && !celda.TieneApariencia) e.CellStyle.ForeColor = SystemColors.GrayText;
            }
            base.OnCellFormatting(e);
        }

        // Enter and Tab, and the function keys while a cell is edited, go to the grid's KeyDown
        // as they would with the grid itself focused; the form's handler moves through the grid.
        // The DataGridView's own key handling moves nothing more after Enter, nor after a key
        // that the handler marked handled.
        private bool soloKeyDown;

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            Keys tecla = keyData & Keys.KeyCode;
            if (tecla == Keys.Enter || tecla == Keys.Tab || CeldaEditada != null && tecla >= Keys.F1 && tecla <= Keys.F24)
            {
                KeyEventArgs argumentos = new KeyEventArgs(keyData);
                soloKeyDown = tecla == Keys.Enter;
                try { OnKeyDown(argumentos); }
                finally { soloKeyDown = false; }
                if (tecla != Keys.Tab || argumentos.Handled || argumentos.SuppressKeyPress) return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        // Only the user's clicks and keys activate rows from the view; the DataGridView's own
        // choice of a first cell activates nothing.
        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseDown(e);
            UltraGridCell celda = Celda(e.RowIndex, e.ColumnIndex);
            if (celda != null && celda != celdaActiva) ActiveCell = celda;
            if (celda != null && celda == celdaActiva && DisplayLayout.Override.CellClickAction != CellClickAction.RowSelect) Editar(null);
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (soloKeyDown || e.Handled) return true;
            bool procesada = base.ProcessDataGridViewKey(e);
            UltraGridCell celda = CurrentCell == null ? null : Celda(CurrentCell.RowIndex, CurrentCell.ColumnIndex);
            if (celda != null && celda != celdaActiva) ActiveCell = celda;
            return procesada;
        }

        // Cells are edited in a text box laid over the cell: what it holds is written to the cell
        // when the edit ends, through the grid's update events.
        private TextBox editor;
        internal UltraGridCell CeldaEditada;
        private string textoOriginal;

        internal string TextoEditado { get { return editor.Text; } }

        private static string TextoParaEditar(object valor)
        {
            if (valor == null || valor == DBNull.Value) return "";
            return valor is IFormattable ? ((IFormattable)valor).ToString(null, CultureInfo.CurrentCulture) : valor.ToString();
        }

        private bool Editar(string inicial)
        {
            if (celdaActiva == null || Activacion(celdaActiva) != Activation.AllowEdit) return false;
            if (CeldaEditada == celdaActiva) return true;
            Terminar(true);
            MostrarActiva();
            int fila = visibles.IndexOf(celdaActiva.Row);
            if (fila < 0 || !base.Columns.Contains(celdaActiva.Column.Key)) return false;
            if (editor == null)
            {
                editor = new TextBox { BorderStyle = BorderStyle.FixedSingle, Visible = false };
                editor.TextChanged += EditorCambiado;
                editor.Leave += delegate { Terminar(true); };
                editor.KeyDown += delegate(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Escape) { Terminar(false); Focus(); } };
                editor.KeyPress += delegate(object sender, KeyPressEventArgs e) { OnKeyPress(e); };
                Controls.Add(editor);
            }
            FirstDisplayedScrollingRowIndex = Math.Max(0, Math.Min(fila, Math.Max(0, fila - DisplayedRowCount(false) + 1)));
            editor.Bounds = GetCellDisplayRectangle(base.Columns[celdaActiva.Column.Key].Index, fila, false);
            textoOriginal = TextoParaEditar(celdaActiva.Value);
            CeldaEditada = celdaActiva;
            editor.Text = inicial ?? textoOriginal;
            moviendoFoco++;
            editor.Visible = true;
            editor.Focus();
            moviendoFoco--;
            if (inicial == null) editor.SelectAll(); else editor.SelectionStart = editor.Text.Length;
            return true;
        }

        internal bool Terminar(bool guardar)
        {
            UltraGridCell celda = CeldaEditada;
            if (celda == null) return true;
            CeldaEditada = null;
            string texto = editor.Text.Trim();
            bool enfocado = editor.Focused;
            moviendoFoco++;
            editor.Visible = false;
            if (enfocado) Focus();
            moviendoFoco--;
            if (!guardar || texto == textoOriginal.Trim()) return true;
            object valor;
            try
            {
                valor = texto == "" ? (object)DBNull.Value
                    : celda.Column.Tipo == typeof(string) || celda.Column.Tipo == typeof(object) ? texto
                    : Convert.ChangeType(decimal.Parse(texto, NumberStyles.Any, CultureInfo.CurrentCulture), celda.Column.Tipo, CultureInfo.CurrentCulture);
            }
            catch (FormatException) { return false; }
            catch (InvalidCastException) { return false; }
            catch (OverflowException) { return false; }
            return Actualizar(celda, valor);
        }

        private int moviendoFoco;

        // Entering the grid with no active row activates its first row.
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (moviendoFoco == 0 && ActiveRow == null && visibles.Count > 0) Mover(visibles, 0, null);
        }

        // The view shows no current cell while the grid has no active row.
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            BeginInvoke((MethodInvoker)delegate { if (filaActiva == null) try { CurrentCell = null; } catch (InvalidOperationException) { } });
        }

        // The focus going to the cell editor and back is no entry into the grid.
        protected override void OnEnter(EventArgs e)
        {
            if (moviendoFoco == 0) base.OnEnter(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!e.Handled && !char.IsControl(e.KeyChar) && CeldaEditada == null && Editar(e.KeyChar.ToString())) e.Handled = true;
        }

        protected override void OnScroll(ScrollEventArgs e)
        {
            Terminar(true);
            base.OnScroll(e);
        }

        private void EditorCambiado(object sender, EventArgs e)
        {
            if (CeldaEditada != null && CellChange != null && EventManager.Habilitados)
                CellChange(this, new CellEventArgs(CeldaEditada));
        }

        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            base.OnCellDoubleClick(e);
            UltraGridCell celda = Celda(e.RowIndex, e.ColumnIndex);
            if (celda != null && DoubleClickCell != null) DoubleClickCell(this, new DoubleClickCellEventArgs(celda));
        }

        protected override void OnCellMouseEnter(DataGridViewCellEventArgs e)
        {
            base.OnCellMouseEnter(e);
            UltraGridCell celda = Celda(e.RowIndex, e.ColumnIndex);
            if (celda != null && MouseEnterElement != null)
                MouseEnterElement(this, new UIElementEventArgs(new UIElement(GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false), Elemento, celda, celda.Row, celda.Column, this)));
        }

        // The row header of a row with child rows shows + or -, and a click on it opens or
        // closes them. Mono's DataGridView tells of a click on a row header only to OnMouseDown.
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            HitTestInfo prueba = HitTest(e.X, e.Y);
            UltraGridRow fila = prueba.Type == DataGridViewHitTestType.RowHeader ? Visible(prueba.RowIndex) : null;
            if (fila != null && fila.ParentRow == null && fila.HasChild()) { fila.Expanded = !fila.Expanded; Refrescar(); }
        }

        protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
        {
            base.OnRowPostPaint(e);
            UltraGridRow fila = Visible(e.RowIndex);
            if (fila == null) return;
            Rectangle cabecera = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, RowHeadersWidth, e.RowBounds.Height);
            if (!fila.RowSelectorAppearance.BackColor.IsEmpty)
                using (SolidBrush pincel = new SolidBrush(fila.RowSelectorAppearance.BackColor)) e.Graphics.FillRectangle(pincel, Rectangle.Inflate(cabecera, -2, -2));
            string marca = fila.ParentRow != null ? "·" : fila.HasChild() ? (fila.Expanded ? "-" : "+") : "";
            TextRenderer.DrawText(e.Graphics, marca, Font, cabecera, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        protected override void OnDataError(bool mostrar, DataGridViewDataErrorEventArgs e) { e.Cancel = true; }
    }

    public class CheckedListSettings
    {
        public string CheckStateMember;
    }

    /// <summary>
    /// A drop-down list bound to a table: the value is the ValueMember of the chosen row.
    /// </summary>
    public class UltraCombo : ComboBox, ISupportInitialize
    {
        private object fuente;
        private string miembro;
        public UltraGridLayout DisplayLayout = new UltraGridLayout();
        /// <summary>
        /// Not read: the drop-down is a single-column list with no check boxes, whereas
        /// Infragistics' combo drops a multi-column grid and can show checked items through
        /// CheckStateMember.
        /// </summary>
        public CheckedListSettings CheckedListSettings = new CheckedListSettings();
        public string NullText;
        public Size PreferredDropDownSize;
        public Appearance Appearance = new Appearance();
        /// <summary>
        /// ReadOnly disables the control here, greying it out; Infragistics' ReadOnly keeps it
        /// enabled but unchangeable.
        /// </summary>
        public bool ReadOnly { get { return !Enabled; } set { Enabled = !value; } }
        public event EventHandler ValueChanged;

        public UltraCombo() { base.DropDownStyle = ComboBoxStyle.DropDownList; }

        public void BeginInit() { }

        public void EndInit() { Enlazar(); }

        public new UltraComboStyle DropDownStyle
        {
            get { return base.DropDownStyle == ComboBoxStyle.DropDownList ? UltraComboStyle.DropDownList : UltraComboStyle.DropDown; }
            set { base.DropDownStyle = value == UltraComboStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        public new object DataSource { get { return fuente; } set { fuente = value; Enlazar(); } }

        public string DataMember { get { return miembro; } set { miembro = value; Enlazar(); } }

        private void Enlazar()
        {
            DataSet ds = fuente as DataSet;
            object lista = ds != null ? (miembro != null && ds.Tables.Contains(miembro) ? ds.Tables[miembro] : null) : fuente;
            if (lista == null) return;
            string mostrar = DisplayMember, valor = ValueMember;
            base.DataSource = lista;
            if (!string.IsNullOrEmpty(mostrar)) DisplayMember = mostrar;
            if (!string.IsNullOrEmpty(valor)) ValueMember = valor;
            SelectedIndex = -1;
        }

        public object Value
        {
            get { return SelectedIndex < 0 ? null : SelectedValue; }
            set
            {
                if (value == null || value == DBNull.Value) SelectedIndex = -1;
                else SelectedValue = value;
            }
        }

        /// <summary>
        /// Always null here; Infragistics gives the grid row of the chosen item.
        /// </summary>
        public UltraGridRow SelectedRow { get { return null; } }

        /// <summary>
        /// True whenever an item is chosen in this stub; Infragistics checks the editor's text
        /// against the list's items.
        /// </summary>
        public bool IsItemInList() { return SelectedIndex >= 0; }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (ValueChanged != null) ValueChanged(this, e);
        }
    }
}
