/// <summary>
/// A screen that the UI opens and closes.
/// </summary>
public interface UIBase
{
    void Show(object param);

    void Hide(object param);
}
