namespace SELROZO.Anywhere.Core.Redux
{
}
