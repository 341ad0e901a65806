/// <summary>
/// Delegate type that reports a boolean result through its single out parameter.
/// </summary>
public delegate void ExampleCallback(out bool com);
