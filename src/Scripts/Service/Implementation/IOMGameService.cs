/// <summary>
/// Named game service contract: Authenticate, an authentication flag, and ready and not-ready
/// events, the latter with a string.
/// </summary>
public interface IOMGameService {
    event System.Action ServiceReady;
    event System.Action<string> ServiceNotReady;
    string Name { get; }
    bool IsAuthenticated { get; }
    void Authenticate();
}
