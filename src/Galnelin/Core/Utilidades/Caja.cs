namespace Galnelin.Core.Utilidades
{
    public static class Caja
    {
        /// <summary>
        /// Which print of a cash document: the original or its copy.
        /// </summary>
        public enum Original_Copia_Documento_Caja { Original = 1, Copia = 2 }
    }
}
