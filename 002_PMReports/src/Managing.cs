namespace PMReports
{
}
