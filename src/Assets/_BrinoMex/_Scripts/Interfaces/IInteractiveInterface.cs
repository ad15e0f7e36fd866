/// <summary>
/// Contract for toggling whether interaction is allowed and for handling an interaction, which may
/// be forced.
/// </summary>
public interface IInteractiveInterface
{
    void SetInteractionOwner();
    void SetCanInteract(bool allowInteraction);
    bool GetCanInteract();
    void OnInteraction(bool enableState, bool forceInteraction);
}
