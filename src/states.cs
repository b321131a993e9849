/*
 * Enum with three named states: Hide, Show and Doing.
 */
using LYPlayer;

using System.Windows.Forms;
using DSkin.Forms;
using DSkin.Controls;

namespace CoolList
{
    internal enum states
    {
        Hide, Show, Doing
    }
}
