/*
 * Two tree modes, main and save, with fixed values 0 and 1.
 */
namespace PELNETO.ViewModel
{
    public enum _e_tree_mode
    {
        TREE_MODE_MAIN = 0,
        TREE_MODE_SAVE = 1,
    }
}
