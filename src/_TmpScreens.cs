namespace WorkM {

}
