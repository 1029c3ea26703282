/// <summary>
/// Callback shapes passing a sender, optionally with typed event data.
/// </summary>
public delegate void EventHandler(object sender);
public delegate void EventHandler<EventDataType>(object sender, EventDataType data);
