// Stand-in for the phone's screen: prints the page as text, in layout order, and numbers what a
// user can act on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Xamarin.Forms;

namespace ConsoleHost
{
    public sealed partial class Phone
    {
        sealed class Action
        {
            public System.Action Tap;
            public Entry Entry;
        }

        readonly List<Action> _actions = new List<Action>();
        readonly StringBuilder _screen = new StringBuilder();
        bool _flyoutOpen;
        CarouselView _carousel;

        /// <summary>
        /// The screen as text; its numbers are what the next command refers to.
        /// </summary>
        public string Render()
        {
            _actions.Clear();
            _screen.Clear();
            _carousel = null;
            if (_flyoutOpen)
            {
                RenderFlyout();
            }
            else
            {
                RenderPage(CurrentPage);
            }
            return _screen.ToString();
        }

        void RenderFlyout()
        {
            Line("== menu ==");
            Walk(Shell.FlyoutHeader as Element);
            var controller = (IShellController)Shell;
            foreach (var item in controller.GenerateFlyoutGrouping().SelectMany(group => group).OfType<BaseShellItem>().Where(i => i.IsEnabled))
            {
                Line(Add(() => controller.OnFlyoutItemSelected(item)) + item.Title);
            }
        }

        void RenderPage(Page page)
        {
            Line($"== {page.Title} ==");
            var section = Shell.CurrentItem.CurrentItem;
            if (section.Stack.Count > 1)
            {
                Line(Add(() => GoBack(page)) + "<- back");
            }
            foreach (var item in page.ToolbarItems)
            {
                Line(Add(((IMenuItemController)item).Activate) + "toolbar: " + item.Text);
            }
            Walk(page);
            var sections = Shell.CurrentItem.Items;
            if (sections.Count > 1 && Shell.GetTabBarIsVisible(page))
            {
                foreach (var tab in sections)
                {
                    Line(Add(() => ((IShellItemController)Shell.CurrentItem).ProposeSection(tab, true)) + "tab: " + tab.Title + (tab == section ? " *" : ""));
                }
            }
        }

        void GoBack(Page page)
        {
            var behavior = Shell.GetBackButtonBehavior(page);
            if (behavior?.Command != null)
            {
                behavior.Command.Execute(behavior.CommandParameter);
            }
            else
            {
                Shell.Navigation.PopAsync();
            }
        }

        void Walk(Element element)
        {
            if (element == null || element is VisualElement visual && !visual.IsVisible)
            {
                return;
            }
            var tap = (element as View)?.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
            // Only labels, buttons, entries and item lists are printed as such; any other view
            // shows only through a tap recognizer or its children, where a phone would draw it.
            switch (element)
            {
                case Label label:
                    var text = label.FormattedText?.ToString() ?? label.Text;
                    if (!string.IsNullOrEmpty(text))
                    {
                        Line((tap == null ? "" : Add(() => tap.SendTapped(label))) + text);
                    }
                    return;
                case Button button:
                    Line(Add(button.SendClicked) + button.Text + (button.BackgroundColor == Color.Default ? "" : $"  ({button.BackgroundColor.ToHex()})"));
                    return;
                case Entry entry:
                    _actions.Add(new Action { Entry = entry });
                    Line($"[{_actions.Count}] entry: {entry.Text}");
                    return;
                case CarouselView carousel:
                    WalkCarousel(carousel);
                    return;
                case ItemsView items:
                    foreach (var item in items.ItemsSource?.Cast<object>() ?? Enumerable.Empty<object>())
                    {
                        Walk(CreateItem(items.ItemTemplate, item, items));
                    }
                    return;
                case ListView list:
                    WalkList(list);
                    return;
            }
            if (tap != null)
            {
                var source = ((element as Image)?.Source as FileImageSource)?.File;
                Line(Add(() => tap.SendTapped((View)element)) + $"({source ?? "tap"})");
            }
            foreach (var child in ((IElementController)element).LogicalChildren)
            {
                Walk(child);
            }
        }

        /// <summary>
        /// Shows the current item only, the first at start; next and prev swipe.
        /// </summary>
        void WalkCarousel(CarouselView carousel)
        {
            var items = carousel.ItemsSource?.Cast<object>().ToList() ?? new List<object>();
            if (items.Count == 0)
            {
                return;
            }
            _carousel = carousel;
            var shown = carousel.VisibleViews.FirstOrDefault()?.BindingContext;
            if (shown == null || !items.Contains(shown))
            {
                ShowCarouselItem(carousel, items, 0);
            }
            Walk(carousel.VisibleViews[0]);
            Line($"({items.IndexOf(carousel.CurrentItem) + 1}/{items.Count})  next / prev to swipe");
        }

        void WalkList(ListView list)
        {
            var index = 0;
            foreach (var item in list.ItemsSource?.Cast<object>() ?? Enumerable.Empty<object>())
            {
                var cell = (Cell)CreateItem(list.ItemTemplate, item, list);
                var row = index++;
                var start = _screen.Length;
                // Only ViewCell rows show content; a TextCell or ImageCell prints as a numbered
                // row with no text, whereas a phone shows its text.
                Walk((cell as ViewCell)?.View);
                var text = _screen.ToString(start, _screen.Length - start).Replace(Environment.NewLine, " | ").TrimEnd(' ', '|');
                _screen.Length = start;
                Line(Add(() => list.NotifyRowTapped(row, cell)) + text);
            }
        }

        static Element CreateItem(DataTemplate template, object item, Element container)
        {
            if (template is DataTemplateSelector selector)
            {
                template = selector.SelectTemplate(item, container);
            }
            var content = (Element)template.CreateContent();
            content.BindingContext = item;
            content.Parent = container;
            return content;
        }

        string Add(System.Action tap)
        {
            _actions.Add(new Action { Tap = tap });
            return $"[{_actions.Count}] ";
        }

        void Line(string text)
        {
            _screen.AppendLine(text);
        }
    }
}
