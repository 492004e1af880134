using System;

namespace CreateFileGUI
{
    /// <summary>
    /// The arguments of FormCreateFile.CreateFileButtonPushed. The sender, the form itself, holds the choices.
    /// </summary>
    public class CustomEventArgs : EventArgs
    {
    }
}
