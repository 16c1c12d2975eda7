/// <summary>
/// Keeps the current event layer, UI or Dialog, in a lazily created singleton component.
/// </summary>
public enum EventLayer { UI, Dialog }

public class EventLayerController : MonoSingletonBase<EventLayerController>
{
	public EventLayer eventLayer;
	
	public void SetEventLayer(EventLayer layer)
	{
		eventLayer = layer;
	}
}
