#!/bin/bash
# Stand-in for the network a SLICE data recorder is on: network namespace "slice" with lo up and a veth
# pair dts0/slice0 up. dts0 has 169.254.0.1/16, multicast on and the route 224.0.0.0/4, and one multicast
# address (239.255.0.1/32) because Mono lists an adapter's multicast addresses from its address list only.
# Idempotent. Nothing leaves the namespace.
set -e
ip netns list | grep -qw slice || ip netns add slice
in_slice="ip netns exec slice"
$in_slice ip link set lo up
$in_slice ip link show dts0 >/dev/null 2>&1 || $in_slice ip link add dts0 type veth peer name slice0
$in_slice ip link set dts0 multicast on up
$in_slice ip link set slice0 up
$in_slice ip addr replace 169.254.0.1/16 dev dts0
$in_slice ip addr replace 239.255.0.1/32 dev dts0
$in_slice ip route replace 224.0.0.0/4 dev dts0
