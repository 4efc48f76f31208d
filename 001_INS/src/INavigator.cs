/*
 * Contract for showing a given Avalonia UserControl as the current page.
 */
using Avalonia.Controls;

namespace INS
{
    public interface INavigator
    {
        void Navigate(UserControl page);
    }
}
