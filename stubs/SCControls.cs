// Stand-in for the control library's view model and command types (not served): only the members
// the viewlet calls.
using System;
using System.ComponentModel;
using System.Windows.Input;
using Siemens.SAF.Controls.Interfaces;

namespace Siemens.SAF.Controls.Interfaces
{
    /// <summary>
    /// A list view row; the list view names in it the column of the cell it reports on.
    /// </summary>
    public interface ISCListViewRowItemChanged
    {
        string ColumnFieldName { get; set; }
    }
}

namespace Siemens.SAF.Controls
{
    public class SCViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// A command from an execute and an optional can-execute delegate.
    /// </summary>
    public class SCActionCommand : ICommand
    {
        private readonly Action<object> _execute;
        private readonly Func<object, bool> _canExecute;

        public SCActionCommand(Action<object> execute, Func<object, bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        public bool CanExecute(object parameter) => _canExecute == null || _canExecute(parameter);

        public void Execute(object parameter) => _execute(parameter);
    }

    /// <summary>
    /// The index of the drop-down list entry in one cell.
    /// </summary>
    public class SCListViewDropDownListElementIndexInfo
    {
        public SCListViewDropDownListElementIndexInfo(ISCListViewRowItemChanged row, string columnFieldName, int dropDownIndex)
        {
            ListViewRowItemChangedInterface = row;
            ColumnFieldName = columnFieldName;
            DropDownIndex = dropDownIndex;
        }

        public ISCListViewRowItemChanged ListViewRowItemChangedInterface { get; }
        public string ColumnFieldName { get; }
        public int DropDownIndex { get; }
    }

    /// <summary>
    /// The text in one text box cell. The flag, whether the user entered the text, is not used by
    /// this stand-in.
    /// </summary>
    public class SCListViewTextBoxContentInfo
    {
        public SCListViewTextBoxContentInfo(ISCListViewRowItemChanged row, string columnFieldName, string textContent, bool enteredByUser)
        {
            ListViewRowItemChangedInterface = row;
            ColumnFieldName = columnFieldName;
            TextContent = textContent;
        }

        public ISCListViewRowItemChanged ListViewRowItemChangedInterface { get; }
        public string ColumnFieldName { get; }
        public string TextContent { get; }
    }
}
