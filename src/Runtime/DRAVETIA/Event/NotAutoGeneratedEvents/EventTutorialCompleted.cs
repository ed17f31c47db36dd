/*
 * Defines the tutorialCompleted event at version 2. Its one setter records a completion reason and
 * returns the same event so calls can chain.
 */
namespace DRAVETIA.Event {
public class EventTutorialCompleted : EventEntity<EventTutorialCompleted>
{
    public EventTutorialCompleted() :base("tutorialCompleted") {           
    }

    protected override int Version {
        get { return 2; }
    }

    public EventTutorialCompleted SetCompletionReason (string completionReason) {
        AddParam ("complete_reason", completionReason);
        return this;
    }
}
}
