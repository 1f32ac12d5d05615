// Namespace MF_Handy: imported by Kartenreiter (using), nothing from it is used.
namespace MF_Handy
{
}
