using System;

namespace NetzwerkVerfügbarkeit
{
    /// <summary>
    /// Diese Klasse errechnet die kürzesten wege in einem gegebenem Graphen mittels des
    /// Dijkstra Algorithmus.
    /// Quelle: Wikipedia http://de.wikipedia.org/wiki/Dijkstra-Algorithmus
    /// 
    /// </summary>
    class KuerzesteWege
    {
        #region Membervariables

        private int m_MatrixSize;

        /// <summary>
        /// Alle nicht gesicherten Verbindungen.
        /// Die restlichen Knoten des Graphen,
        /// deren Entfernung vom Startknoten noch nicht endgültig
        /// mit dem Dijkstra-Algorithmus bestimmt wurde.
        /// </summary>
        private bool[] reste;

        /// <summary>
        /// Alle gesicherten Verbindungen
        /// Die Knoten, deren Entfernung vom Startknoten bereits
        /// mit dem Dijkstra-Algorithmus sicher bestimmt wurde.
        /// </summary>
        private bool[] sichere;

        /// <summary>
        /// Der Vorgänger von Knoten x auf dem Weg zum Startknoten.
        /// </summary>
        private int[] vorgaenger;

        /// <summary>
        /// Ist dieser Knoten Blockiert (Außen vor)
        /// </summary>
        private bool[] gesperrt;

        /// <summary>
        /// Die Adjazenz-Matrix mit den Verbindungen der Knoten.
        /// Da wir hier mit ungerichteten Graphen arbeiten sind die Verbindungen
        /// immer doppel existierend.
        /// </summary>
        private Connection[,] m;
        #endregion
        #region Constructors

        /// <summary>
        /// Matrix must be at least size by size in both dimensions. Only null and size &lt;= 0 are
        /// checked here.
        /// </summary>
        public KuerzesteWege(Connection[,] Matrix, int size)
        {
            //Matrix verfügbar und size bekannt?
            if (Matrix == null || size <= 0)
                throw new System.InvalidOperationException("KuerzesteWege: Größe <=0 oder Matrix leer!");

            //Berechnungsgrundlagen festlegen
            m_MatrixSize = size;
            // The matrix is kept by reference, so later changes made by the caller are seen here.
            m = Matrix;
            

            //Boolean Arrays initialisieren
            reste = new bool[m_MatrixSize]; //besuchbare

            // New arrays start all false and zero. No node is secured or blocked, and every
            // predecessor reads 0 until it is set.
            sichere = new bool[m_MatrixSize]; //sonstige
            vorgaenger = new int[m_MatrixSize]; //vorgänger
            gesperrt = new bool[m_MatrixSize]; //ignorierbare
            //Alle Knoten zum Startwert besuchbar machen
            for (int i = 0; i < m_MatrixSize; i++)
                reste[i] = true;
        }


        #endregion
        #region Methoden


        /// <summary>
        /// Loggt den Vorgänger eines Knotens
        /// </summary>
        private void setzeVorgaenger(int knoten, int vorg)
        {
            vorgaenger[knoten] = vorg;
        }

        /// <summary>
        /// Setzt den Status für den Knoten "Erreichbar"
        /// </summary>
        private void verschiebeInSichere(int knoten)
        {
            // A node is always in exactly one of reste and sichere, so both flags change together.
            reste[knoten] = false;
            sichere[knoten] = true;
        }

        /// <summary>
        /// Prüft ob das reste Boolean-Array leer ist.
        /// Dies wird benötigt um zu wissen ob alle Knoten vom Startpunkt erreichbar sind.
        /// </summary>
        /// <returns>1 wenn noch erreichbare Knoten vorhanden sind, falls nicht 0</returns>
        private int resteMengeNichtLeer()
        {
            for (int i = 0; i < m_MatrixSize; i++)
                if (reste[i] == true)
                    return 1;
            return 0;
        }

        private bool istNochNichtSicher(int knoten)
        {
            return !sichere[knoten];
        }
        
        private bool istNachbar(int knoten1, int knoten2)
        {
            // An entry in either direction counts as an edge. A blocked node at either end removes
            // the edge.
            return ((m[knoten1,knoten2] != null ||  m[knoten2,knoten1] != null) && !gesperrt[knoten1] && !gesperrt[knoten2]);
        }

        /// <summary>
        /// Algorithmus: Entfernungsberechnung
        /// </summary>
        private int entfernungZwischen(int knoten1, int knoten2)
        {
            // Every edge weighs 1, so a distance is a hop count. A path over three edges has
            // length 3.
            return 1;
        }


        /// <summary>
        /// Algo: Suche
        /// </summary>
        /// <returns>den ersten Knoten der gerade zur Menge reste gehört</returns>
        private int sucheErstenAusReste()
        {
            for (int i = 0; i < m_MatrixSize; i++)
                if (reste[i] == true)
                    return i;
            // Returns -1 when reste is empty, and callers must check for it.
            return -1;
        }

        /// <summary>
        /// Algo: Suche des Kleinsten
        /// </summary>
        private int sucheKleinstenAusReste()
        {
            int k = sucheErstenAusReste();

            // Keeps the highest index still in reste. It stays -1 only when reste is empty.
            for (int i = 0; i < m_MatrixSize; i++)
                if (reste[i] == true)
                    k = i;
            return k;
        }

        #endregion
    }
}
