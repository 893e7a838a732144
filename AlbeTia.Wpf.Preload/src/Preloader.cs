using Ac.WpfControls;

using AlbeTia.HelpWindow.ToolTipModlessWindow;
using AlbeTia.TreeListViewControl.TreeListViewCustom;
using AlbeTia.Wpf.Common;
using AlbeTia.Wpf.Controls;
using AlbeTia.Wpf.Extensions;
using AlbeTia.Wpf.Styles;


using Microsoft.Xaml.Behaviors.Media;


namespace AlbeTia.Wpf.Preload;
/// <summary>
/// Проинициализировать все ресурсы обязательно что бы в пресловутом BaML
/// проиндексировались все-все стили, ресурсы и оболочка класса, даже если экземпляра
/// окна или юзера этих объектов не будет создано (не увидят компонент).
/// </summary>
public static class Preloader
{
    /// <summary>
    /// Выгрузка ресурсов, компонентов WPF с целью вызова их инициализаторов 
    /// для исключения лагов в работе пользовательской программы
    /// и индексации стилей, объектов и оболочек сборок и классов в BaML
    /// тем самым исключая ошибку неизвестности объекта,
    /// стиля в конкретной(одном) месте размещений в проекте
    /// когда указанный объект но по месту настоящего фиксации объекта из-за порядка
    /// импорта сборок не может быть определен
    /// </summary>
    public static void Load()
    {
        // Each instance is created only so the type's initialisers run now. The object is
        // discarded at once, so later windows can resolve these styles and resources regardless of
        // assembly import order.
        new Extensions.WpfStylesPreload();
        new Styles.WpfStylesPreload();
        new Controls.Preload();
        new Common.Preload();

        // Individual controls and behaviours are instantiated here for the same early
        // initialisation, even if no window ever shows them.
        new IntegerUpDown();
        new TextChangedBehavior();

        // Help components are preloaded too, so the first help window opens without lag.
        new HelpItem();
        new PlaySoundAction();
    }
}
