/*
 * Enumerates the kinds of page movement: to either end, one step either way, or a jump.
 */
using DevExpress.XtraEditors;

namespace NorvoVik.AdvancedQuery {
    enum PageMoveType {
        First,
        Prevoius,
        Next,
        Last,
        Jump
    }
}
