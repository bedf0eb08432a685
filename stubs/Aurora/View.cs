// Stand-in for the host application's view helpers (Aurora.View, Aurora.Api.Control): the commands,
// the property-change base and the dialog that the plug-in's views use.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;

namespace Aurora.View
{
    public class DelegateCommand : ICommand
    {
        private readonly Action<object> _execute;

        public DelegateCommand(Action<object> execute)
        {
            _execute = execute;
        }

        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }
    }

    public abstract class NotifyPropertyChangedBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return false;

            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            return true;
        }
    }
}

namespace Aurora.Api.Control
{
    public static class MessageDialog
    {
        public enum Type
        {
            OK,
        }

        public static MessageBoxResult Show(Window owner, string title, string message, Type type)
        {
            return MessageBox.Show(owner, message, title, MessageBoxButton.OK);
        }
    }
}

// Named only by the plug-in's usings.
namespace Aurora.Windows.Converters
{
    internal static class NamespaceMarker
    {
    }
}
