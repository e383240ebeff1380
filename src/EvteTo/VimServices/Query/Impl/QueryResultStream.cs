namespace EvteTo.VimServices.Query.Impl {
}
