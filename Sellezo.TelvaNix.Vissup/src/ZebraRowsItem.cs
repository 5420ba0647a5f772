/*
 * Holds one row's cell texts with an icon index and alarmed and dead flags; the shorter
 * constructor uses icon 0 and clears both flags.
 */
using System.Windows.Forms;

namespace Sellezo.TelvaNix.Vissup
{
    public class ZebraRowsItem
    {
        public ZebraRowsItem(string[] cells)
            : this(cells, 0, false, false)
        {
        }

        public ZebraRowsItem(string[] cells, int iconIndex, bool alarmed, bool dead)
        {
            Alarmed = alarmed;
            Cells = cells;
            Dead = dead;
            IconIndex = iconIndex;
        }

        public bool Alarmed { get; set; }
        public string[] Cells { get; set; }
        public bool Dead { get; set; }
        /// <summary>
        /// Only the constructors set this.
        /// </summary>
        public int IconIndex { get; private set; }
    }
}
