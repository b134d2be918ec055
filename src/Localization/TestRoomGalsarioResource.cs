/*
 * Empty marker type that setting display names use as their resource.
 */
namespace Zalvotia.Ics.TestRoomGalsario.Localization;

public class TestRoomGalsarioResource
{

}
