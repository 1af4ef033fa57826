// Declares the namespace TimeComputeMode.CS imports; no type of it is used.
namespace GARVIVEX.SoftwareRegistry.License
{
}
