namespace TALRENIA.Properties
{
}
