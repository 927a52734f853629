namespace ElneVio.Models.Enums
{
}
