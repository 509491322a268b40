namespace AlroNor
{
}
