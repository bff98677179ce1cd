// Stand-in for the control library's list view (not served): a WPF ListView with a GridView
// whose columns the view declares, and whose editable cells report to the view model's commands.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using Siemens.SAF.Controls.Interfaces;
using Xceed.Wpf.DataGrid;

namespace Siemens.SAF.Controls
{
    public class SCListView : ListView
    {
        public static readonly DependencyProperty NewElementAddedCommandProperty =
            DependencyProperty.Register(nameof(NewElementAddedCommand), typeof(ICommand), typeof(SCListView));
        public static readonly DependencyProperty DropDownListChangedCommandProperty =
            DependencyProperty.Register(nameof(DropDownListChangedCommand), typeof(ICommand), typeof(SCListView));
        public static readonly DependencyProperty TextBoxChangedCommandProperty =
            DependencyProperty.Register(nameof(TextBoxChangedCommand), typeof(ICommand), typeof(SCListView));
        public static readonly DependencyProperty SelectDropDownListIndexProperty =
            DependencyProperty.Register(nameof(SelectDropDownListIndex), typeof(SCListViewDropDownListElementIndexInfo), typeof(SCListView),
                new PropertyMetadata((d, e) => ((SCListView)d).OnSelectDropDownListIndexChanged((SCListViewDropDownListElementIndexInfo)e.NewValue)));
        public static readonly DependencyProperty ContentTextBoxProperty =
            DependencyProperty.Register(nameof(ContentTextBox), typeof(SCListViewTextBoxContentInfo), typeof(SCListView),
                new PropertyMetadata((d, e) => ((SCListView)d).OnContentTextBoxChanged((SCListViewTextBoxContentInfo)e.NewValue)));

        private readonly GridView _gridView = new GridView();
        private readonly Dictionary<Tuple<object, string>, FrameworkElement> _cells = new Dictionary<Tuple<object, string>, FrameworkElement>();
        private bool _applyingViewModelValue;

        public SCListView()
        {
            View = _gridView;
        }

        public ICommand NewElementAddedCommand
        {
            get => (ICommand)GetValue(NewElementAddedCommandProperty);
            set => SetValue(NewElementAddedCommandProperty, value);
        }

        public ICommand DropDownListChangedCommand
        {
            get => (ICommand)GetValue(DropDownListChangedCommandProperty);
            set => SetValue(DropDownListChangedCommandProperty, value);
        }

        public ICommand TextBoxChangedCommand
        {
            get => (ICommand)GetValue(TextBoxChangedCommandProperty);
            set => SetValue(TextBoxChangedCommandProperty, value);
        }

        public SCListViewDropDownListElementIndexInfo SelectDropDownListIndex
        {
            get => (SCListViewDropDownListElementIndexInfo)GetValue(SelectDropDownListIndexProperty);
            set => SetValue(SelectDropDownListIndexProperty, value);
        }

        public SCListViewTextBoxContentInfo ContentTextBox
        {
            get => (SCListViewTextBoxContentInfo)GetValue(ContentTextBoxProperty);
            set => SetValue(ContentTextBoxProperty, value);
        }

        /// <summary>
        /// A read-only column showing the row's property named by the field name.
        /// </summary>
        public void AddTextColumn(string fieldName, object header, ColumnWidth width)
        {
            var cell = new FrameworkElementFactory(typeof(TextBlock));
            cell.SetBinding(TextBlock.TextProperty, new Binding(fieldName));
            AddColumn(header, width, cell);
        }

        /// <summary>
        /// A column of text boxes; leaving one executes TextBoxChangedCommand.
        /// </summary>
        public void AddTextBoxColumn(string fieldName, object header, ColumnWidth width)
        {
            var cell = NewEditableCell(typeof(TextBox), fieldName);
            cell.AddHandler(LostFocusEvent, new RoutedEventHandler(OnTextBoxLostFocus));
            AddColumn(header, width, cell);
        }

        /// <summary>
        /// A column of drop-down lists holding the entries; a user's choice executes
        /// DropDownListChangedCommand.
        /// </summary>
        public void AddDropDownListColumn(string fieldName, object header, ColumnWidth width, params string[] entries)
        {
            var cell = NewEditableCell(typeof(ComboBox), fieldName);
            cell.SetValue(ItemsSourceProperty, entries);
            cell.AddHandler(Selector.SelectionChangedEvent, new SelectionChangedEventHandler(OnDropDownListSelectionChanged));
            AddColumn(header, width, cell);
        }

        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                _cells.Clear();
            }
        }

        private void AddColumn(object header, ColumnWidth width, FrameworkElementFactory cell)
        {
            _gridView.Columns.Add(new GridViewColumn { Header = header, Width = width.Value, CellTemplate = new DataTemplate { VisualTree = cell } });
        }

        private FrameworkElementFactory NewEditableCell(Type type, string fieldName)
        {
            var cell = new FrameworkElementFactory(type);
            cell.SetValue(TagProperty, fieldName);
            cell.AddHandler(LoadedEvent, new RoutedEventHandler(OnEditableCellLoaded));
            return cell;
        }

        /// <summary>
        /// A new cell names its column in its row and asks the view model for its value.
        /// </summary>
        private void OnEditableCellLoaded(object sender, RoutedEventArgs e)
        {
            var cell = (FrameworkElement)sender;
            if (!(cell.DataContext is ISCListViewRowItemChanged row))
            {
                return;
            }

            string fieldName = (string)cell.Tag;
            if (FindCell(row, fieldName) == cell)
            {
                return;
            }

            _cells[Tuple.Create((object)row, fieldName)] = cell;
            row.ColumnFieldName = fieldName;
            NewElementAddedCommand?.Execute(row);
        }

        private FrameworkElement FindCell(ISCListViewRowItemChanged row, string fieldName) =>
            _cells.TryGetValue(Tuple.Create((object)row, fieldName), out FrameworkElement cell) ? cell : null;

        private void OnSelectDropDownListIndexChanged(SCListViewDropDownListElementIndexInfo info)
        {
            if (info != null && FindCell(info.ListViewRowItemChangedInterface, info.ColumnFieldName) is ComboBox comboBox)
            {
                _applyingViewModelValue = true;
                comboBox.SelectedIndex = info.DropDownIndex;
                _applyingViewModelValue = false;
            }
        }

        private void OnContentTextBoxChanged(SCListViewTextBoxContentInfo info)
        {
            if (info != null && FindCell(info.ListViewRowItemChangedInterface, info.ColumnFieldName) is TextBox textBox)
            {
                textBox.Text = info.TextContent;
            }
        }

        private void OnDropDownListSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var comboBox = (ComboBox)sender;
            if (!_applyingViewModelValue && comboBox.DataContext is ISCListViewRowItemChanged row)
            {
                DropDownListChangedCommand?.Execute(new SCListViewDropDownListElementIndexInfo(row, (string)comboBox.Tag, comboBox.SelectedIndex));
            }
        }

        private void OnTextBoxLostFocus(object sender, RoutedEventArgs e)
        {
            var textBox = (TextBox)sender;
            if (textBox.DataContext is ISCListViewRowItemChanged row)
            {
                TextBoxChangedCommand?.Execute(new SCListViewTextBoxContentInfo(row, (string)textBox.Tag, textBox.Text, true));
            }
        }
    }
}
