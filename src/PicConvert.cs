namespace ImageEditor
{
}
