/*
 * Declares the host's native exception types as empty structs marked NativeCppClass. Managed code
 * can name these types and form pointers to them, but it sees no fields, layout or members. Err
 * gives each error code a name, and its values come from declaration order starting at 0. Nothing
 * in this code links a struct to an Err member except a similar name. Several structs, such as
 * CentralModelException, have no member that matches them.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// The host's native exception classes that the module destroys or reads an error code from.

[NativeCppClass]
internal struct CentralFileCommunicationException
{
}

[NativeCppClass]
internal struct CentralModelAccessDeniedException
{
}

[NativeCppClass]
internal struct CentralModelAlreadyExistsException
{
}

[NativeCppClass]
internal struct CentralModelContentionException
{
}

[NativeCppClass]
internal struct CentralModelException
{
}

[NativeCppClass]
internal struct CentralModelHasNewVersionException
{
}

[NativeCppClass]
internal struct CentralModelIncompatibleException
{
}

[NativeCppClass]
internal struct CentralModelIncompatibleMergeException
{
}

[NativeCppClass]
internal struct CentralModelIncompatibleOverwrittenException
{
}

[NativeCppClass]
internal struct CentralModelIncompatibleRelinquishException
{
}

[NativeCppClass]
internal struct CentralModelIncompatibleRollbackException
{
}

[NativeCppClass]
internal struct CentralModelIncompatibleSTCWithoutSaveException
{
}

[NativeCppClass]
internal struct CentralModelIsOldVersionException
{
}

[NativeCppClass]
internal struct CentralModelMissingException
{
}

[NativeCppClass]
internal struct CentralModelVersionArchivedException
{
}

[NativeCppClass]
internal struct CentralModelVersionArchivedOnCheckoutElementsException
{
}

[NativeCppClass]
internal struct CentralModelVersionArchivedOnCheckoutWorksetsException
{
}

[NativeCppClass]
internal struct CheckoutElementsRequestTooLargeException
{
}

[NativeCppClass]
internal struct ExternalApplicationException
{
}

[NativeCppClass]
internal struct InvalidExternalObjectException
{
}

[NativeCppClass]
internal struct InvalidObjectException
{
}

[NativeCppClass]
internal struct OutdatedDirectlyOpenedCentralException
{
}

[NativeCppClass]
internal struct RevitServerCollaborationNotAvailableNativeException
{
}

[NativeCppClass]
internal struct RevitServerCommunicationNativeException
{
}

[NativeCppClass]
internal struct RevitServerInternalNativeException
{
}

[NativeCppClass]
internal struct RevitServerLowDiskSpaceNativeException
{
}

[NativeCppClass]
internal struct RevitServerModelAlreadyExistsNativeException
{
}

[NativeCppClass]
internal struct RevitServerModelNameBreaksConventionNativeException
{
}

[NativeCppClass]
internal struct RevitServerNativeException
{
}

[NativeCppClass]
internal struct RevitServerUnauthenticatedUserNativeException
{
}

[NativeCppClass]
internal struct RevitServerUnauthorizedNativeException
{
}

/// <summary>
/// This is the last exception type declared, and Err below has no member that matches it by name.
/// </summary>
[NativeCppClass]
internal struct ServerModelCorruptedException
{
}

/// <summary>
/// The host's error codes that its server and central-model exceptions carry.
/// </summary>
internal enum Err
{
    /// <summary>
    /// GenericError is 0, so a zeroed code reads as this member. Counting on,
    /// RevitServerUnauthorized is 3 and CentralModelHasNewVersion is 15.
    /// </summary>
    GenericError,
    RevitServerCommunication,
    RevitServerLowDiskSpace,
    RevitServerUnauthorized,
    RevitServerUnauthenticatedUser,
    CollaborationNotAvailable,
    ModelAlreadyExists,
    ModelNameBreaksConvention,
    CentralFileCommunication,
    CentralModelAccessDenied,
    CentralModelContention,
    CheckoutElementsRequestTooLarge,
    CentralModelIncompatibleOverwritten,
    CentralModelIsOldVersion,
    CentralModelMissing,
    /// <summary>
    /// The values are implicit, so inserting or reordering a member renumbers every member after
    /// it.
    /// </summary>
    CentralModelHasNewVersion
}
