/*
 * WPF window base that takes its look from a default style keyed to CustomWindow and handles the
 * standard caption-button commands itself. Seven dependency properties expose content slots for a
 * logo, background, title, language list and selection, for a style or XAML to set or bind; only
 * IsShowTitle has a default, true. The constructor binds close, maximize, minimize and restore
 * from SystemCommands, and the can-execute handlers follow ResizeMode, so controls bound to those
 * commands enable and disable with it.
 */
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Input;

namespace RalraVan.View.Controls
{
    public class CustomWindow : Window
    {
        public static readonly DependencyProperty LogoProperty =
            DependencyProperty.Register("Logo", typeof(object), typeof(CustomWindow));

        public static readonly DependencyProperty BackgroundContentProperty =
            DependencyProperty.Register("BackgroundContent", typeof(object), typeof(CustomWindow));

        /// <summary>
        /// Defaults to true, so a window that never sets it reads true.
        /// </summary>
        public static readonly DependencyProperty IsShowTitleProperty =
            DependencyProperty.Register("IsShowTitle", typeof(bool), typeof(CustomWindow), new PropertyMetadata(true));

        public static readonly DependencyProperty CustomTitleProperty =
            DependencyProperty.Register("CustomTitle", typeof(object), typeof(CustomWindow));

        public static readonly DependencyProperty LanguageItemSourceProperty =
            DependencyProperty.Register("LanguageItemSource", typeof(object), typeof(CustomWindow));

        public static readonly DependencyProperty SelectedLanguageItemProperty =
            DependencyProperty.Register("SelectedLanguageItem", typeof(object), typeof(CustomWindow));

        public static readonly DependencyProperty DisplayLanguageItemProperty =
            DependencyProperty.Register("DisplayLanguageItem", typeof(object), typeof(CustomWindow));

        /// <summary>
        /// Overriding the metadata makes WPF look up a style keyed by typeof(CustomWindow) instead
        /// of the style for Window.
        /// </summary>
        static CustomWindow()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CustomWindow), new FrameworkPropertyMetadata(typeof(CustomWindow)));
        }

        public CustomWindow()
        {
            // A local value set here takes precedence over any metadata default, so a subclass
            // that needs its own style must set DefaultStyleKey again after this constructor runs.
            DefaultStyleKey = typeof(CustomWindow);
            CommandBindings.Add(new CommandBinding(SystemCommands.CloseWindowCommand, OnCloseWindow));
            // Maximize and restore share OnCanResizeWindow. Without these bindings the routed
            // SystemCommands would have no handler, and controls bound to them would stay
            // disabled.
            CommandBindings.Add(new CommandBinding(SystemCommands.MaximizeWindowCommand, OnMaximizeWindow, OnCanResizeWindow));
            CommandBindings.Add(new CommandBinding(SystemCommands.MinimizeWindowCommand, OnMinimizeWindow, OnCanMinimizeWindow));
            CommandBindings.Add(new CommandBinding(SystemCommands.RestoreWindowCommand, OnRestoreWindow, OnCanResizeWindow));
        }

        public object Logo
        {
            get { return this.GetValue(LogoProperty); }
            set { this.SetValue(LogoProperty, value); }
        }

        public object BackgroundContent
        {
            get { return this.GetValue(BackgroundContentProperty); }
            set { this.SetValue(BackgroundContentProperty, value); }
        }

        public bool IsShowTitle
        {
            get { return (bool)this.GetValue(IsShowTitleProperty); }
            set { this.SetValue(IsShowTitleProperty, value); }
        }

        public object CustomTitle
        {
            get { return this.GetValue(CustomTitleProperty); }
            set { this.SetValue(CustomTitleProperty, value); }
        }

        public object LanguageItemSource
        {
            get { return this.GetValue(LanguageItemSourceProperty); }
            set { this.SetValue(LanguageItemSourceProperty, value); }
        }

        public object SelectedLanguageItem
        {
            get { return this.GetValue(SelectedLanguageItemProperty); }
            set { this.SetValue(SelectedLanguageItemProperty, value); }
        }

        public object DisplayLanguageItem
        {
            get { return this.GetValue(DisplayLanguageItemProperty); }
            set { this.SetValue(DisplayLanguageItemProperty, value); }
        }

        protected virtual void OnCanResizeWindow(object sender, CanExecuteRoutedEventArgs e)
        {
            // Maximize and restore are allowed only for CanResize and CanResizeWithGrip;
            // CanMinimize and NoResize disable them.
            e.CanExecute = ResizeMode == ResizeMode.CanResize || ResizeMode == ResizeMode.CanResizeWithGrip;
        }

        protected virtual void OnCanMinimizeWindow(object sender, CanExecuteRoutedEventArgs e)
        {
            // Minimize is allowed in every mode except NoResize, including CanMinimize.
            e.CanExecute = ResizeMode != ResizeMode.NoResize;
        }

        /// <summary>
        /// Virtual, so a subclass can replace what the close command does.
        /// </summary>
        protected virtual void OnCloseWindow(object target, ExecutedRoutedEventArgs e)
        {
            SystemCommands.CloseWindow(this);
        }

        private void OnMaximizeWindow(object target, ExecutedRoutedEventArgs e)
        {
            SystemCommands.MaximizeWindow(this);
        }

        private void OnMinimizeWindow(object target, ExecutedRoutedEventArgs e)
        {
            SystemCommands.MinimizeWindow(this);
        }

        private void OnRestoreWindow(object target, ExecutedRoutedEventArgs e)
        {
            SystemCommands.RestoreWindow(this);
        }

        /// <summary>
        /// Calls only the base method; no template parts are looked up.
        /// </summary>
        public override void OnApplyTemplate()
        {
            
            base.OnApplyTemplate();
        }
    }
}
