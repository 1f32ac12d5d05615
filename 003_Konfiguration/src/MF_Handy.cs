// Namespace MF_Handy: von Kartenreiter eingebunden (using), aus ihm wird nichts verwendet.
namespace MF_Handy
{
}
